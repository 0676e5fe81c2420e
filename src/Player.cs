/*
 * Queues a player's actions for a round and replays them in order. AddTurn or AddEmptyTurn fill
 * turns, GetNextAction reads them through the currAction cursor, and Reset empties the queue and
 * restores life for the next round.
 */
using System.Collections.Generic;
using UnityEngine;

public class Player : MonoBehaviour {
    public Action[] actions;
    public List<Action> turns = new List<Action>();
    public string Name;
    public bool WaitForNextInput = true;
    private int actionCount = 3;
    public int ActionCount {
        get {
            return actionCount;
        }
    }
    private int life = 3;
    private int currAction = 0;
    public Animator anim;

    void Start() {
        anim = GetComponentInChildren<Animator>();
    }

    public void AddTurn(Action turn) {
        Debug.Log(Name + " added action: " + turn.type);
        turns.Add(turn);
    }

    public bool AreTurnsFree() {
        // Caps queued turns at actionCount, three by default; AddTurn itself does not check this.
        return turns.Count < actionCount;
    }

    public bool PlayerHasRemainingTurns() {
        return currAction < turns.Count;
    }

    public void Reset() {
        Debug.Log("Reset");
        turns.Clear();
        turns = new List<Action>();
        currAction = 0;
        life = 3;
    }

    public Action GetNextAction() {        
        Debug.Log("Get Next Action Null: " + (currAction + 1 >= turns.Count));
        // Once the cursor passes the last queued turn, a fresh NONE action is returned instead of
        // throwing, so callers can keep asking.
        if (currAction < turns.Count ) {
            return turns[currAction++];
        } else {
            Action noAction = new Action();
            noAction.anim = string.Empty;
            noAction.player = this;
            noAction.type = ActionType.NONE;
            return noAction;
        }
    }

    public void TakeDamage() {
        life -= 1;
    }

    /// <summary>
    /// Fills a slot with a NONE action, which counts toward the actionCount cap.
    /// </summary>
    public void AddEmptyTurn() {
        Action noAction = new Action();
        noAction.anim = string.Empty;
        noAction.player = this;
        noAction.type = ActionType.NONE;
        AddTurn(noAction);
    }
}
