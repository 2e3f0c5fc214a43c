/// <summary>
/// An empty subclass: it behaves as Crouch under its own component name.
/// </summary>
public class CrouchForMobile : Crouch
{
}
