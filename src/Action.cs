/// <summary>
/// Holds one turn: the animation name, its owning player, and a type.
/// </summary>
public class Action {
    public string anim;
    public Player player;
    public ActionType type;
}
