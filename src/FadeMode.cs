/// <summary>
/// The two directions a fade can run: IN and OUT.
/// </summary>
public enum FadeMode
{
    IN,
    OUT
}
