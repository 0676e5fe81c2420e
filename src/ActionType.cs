/// <summary>
/// Names the kind of an action; NONE is its only member.
/// </summary>
public enum ActionType {
    NONE
}
