/// <summary>
/// Exposes OpenAD, which shows the inherited interstitial only when one is loaded.
/// </summary>
public class AdMob_I : AdMob_IN
{
    public void OpenAD()
    {
        interstitialShow();
    }
}
