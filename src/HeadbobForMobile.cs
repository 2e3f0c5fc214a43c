/// <summary>
/// An empty subclass: it bobs on the same axis checks as Headbobber.
/// </summary>
public class HeadbobForMobile : Headbobber
{
}
