public class PlayerHealth : House_PlayerHealth
{
    /// <summary>
    /// Each hit sets the next damage flag; the third runs the death in House_PlayerHealth.
    /// </summary>
    public void Damaged()
    {
        if (!damage1)
        {
            damage1 = true;
        }
        else if (!damage2)
        {
            damage2 = true;
        }
        else
        {
            damage3 = true;
        }
    }
}
