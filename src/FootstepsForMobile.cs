/// <summary>
/// An empty subclass: the step sound follows the same two axes as Footsteps.
/// </summary>
public class FootstepsForMobile : Footsteps
{
}
