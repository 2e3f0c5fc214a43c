/// <summary>
/// An empty subclass holding the same four picture flags as OkikaeMGR.
/// </summary>
public class OkikaeMGR01 : OkikaeMGR
{
}
