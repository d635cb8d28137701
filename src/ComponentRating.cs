/*
 * Shows a rating star with its rays at start until a PlayerPrefs flag marks it dismissed.
 */
using UnityEngine;

public class ComponentRating : MonoBehaviour
{

    public GameObject ratingStar;
    public GameObject ratingStarRays;

    void Start()
    {
        ShowRatingStar();
    }

    void ShowRatingStar()
    {
        int beginning = PlayerPrefs.GetInt(MainPrefs.PREF_RATING_STAR, 0);
        if (beginning == 0)
        {
            ratingStar.SetActive(true);
            ratingStarRays.SetActive(true);
        }
        else
        {
            HideRatingStar();
        }
    }

    public void HideRatingStar()
    {
        ratingStar.SetActive(false);
        ratingStarRays.SetActive(false);
    }

    public void HideRatingStarForever()
    {
        // Only writes the flag. The star stays visible until HideRatingStar is also called or the
        // next start.
        PlayerPrefs.SetInt(MainPrefs.PREF_RATING_STAR, 1);
    }
}
