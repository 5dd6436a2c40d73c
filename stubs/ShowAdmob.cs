// Stand-in for the ad service: it shows no ad.
public class ShowAdmob
{
    public static readonly ShowAdmob Instance = new ShowAdmob();

    public void ShowInterstitial()
    {
    }
}
