/// <summary>
/// The mobile joysticks feed the same Horizontal, Vertical and Mouse X axes.
/// </summary>
public class PlayerControllerForMobile : PlayerController
{
}
