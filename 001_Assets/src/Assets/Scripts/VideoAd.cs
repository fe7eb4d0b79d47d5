/*
 * Loads a rewarded video ad through the GDT SDK, shows it as soon as the SDK reports the video
 * cached, and reports the outcome through callbacks the caller passes in. Start initialises the
 * SDK. LoadFullScreenVideoAd then creates a fresh ad with a nested listener, and the listener's
 * callbacks decide what happens next. OnAdLoaded sets the isLoaded flag, OnVideoCached runs the
 * loaded wrapper that shows the ad, and OnAdClosed chooses between the complete and close
 * callbacks. The ad object and the flag are static, so the listener writes them directly, and a
 * second load replaces the first.
 */
using System;
using DG.Tweening;
using Tencent.GDT;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VideoAd : MonoBehaviour
{
    /// <summary>
    /// Set only by the listener's OnAdLoaded and cleared at the start of each load;
    /// ShowFullScreenVideoAd refuses to show until it is true.
    /// </summary>
    private static bool isLoaded = false;
    private static string adId = "YOUR_AD_ID";

    private static string appid = "YOUR_APP_ID";


    /// <summary>
    /// The listener clears this on an error or once the video plays to the end, so
    /// ShowFullScreenVideoAd returns false after that until the next load.
    /// </summary>
    private static RewardVideoAd fullScreenVideoAd;

    private void Start()
    {
        GDTSDKManager.Init(appid);
    }

    public void LoadFullScreenVideoAd(Action loaded, Action complete, Action<string> error)
    {
        // Reset before the new ad is created so that a flag left over from an earlier load cannot
        // let the show go ahead early.
        isLoaded = false;
        fullScreenVideoAd = new RewardVideoAd(adId);
        // The loaded lambda shows the ad first and then tells the caller. Close is passed as null,
        // so closing before the video completes reports nothing to the caller.
        fullScreenVideoAd.SetListener(new UnifiedInterstitialAdListener(() =>
        {
            ShowFullScreenVideoAd();
            loaded?.Invoke();
        }, complete, null, error));
        fullScreenVideoAd.SetVideoMuted(true);
        fullScreenVideoAd.LoadAd();
    }

    private bool ShowFullScreenVideoAd()
    {
        // When OnVideoCached arrives before OnAdLoaded, the show is skipped and false is returned.
        if (fullScreenVideoAd == null || !isLoaded)
        {
            return false;
        }
        fullScreenVideoAd.ShowAD();
        return true;
    }

    private class UnifiedInterstitialAdListener : IRewardVideoAdListener
    {
        private Action loaded; //回调语句放进Action里面
        private Action close;
        private Action<string> error;
        private Action completeAction;

        private bool completeAd;

        /// <summary>
        /// Each caller callback is wrapped in a non-null delegate that invokes it with ?., so the
        /// listener can call its fields even when the caller passed null.
        /// </summary>
        public UnifiedInterstitialAdListener(Action loaded, Action complete, Action close, Action<string> error)
        {
            completeAction = complete;
            this.loaded = new Action(() =>
            {
                loaded?.Invoke();
            });
            this.error = new Action<string>((str) =>
            {
                error?.Invoke(str);
            });

            completeAction = new Action(() =>
            {
                complete?.Invoke();
            });
            this.close = new Action(() =>
            {
                close?.Invoke();
            });
        }

        public void OnAdLoaded()
        {
            isLoaded = true;
            
        }

        public void OnError(AdError error)
        {
            fullScreenVideoAd = null;
            // The caller gets the SDK message, the literal label and the numeric error code joined
            // into one string.
            this.error?.Invoke(error.GetErrorMsg() + "错误码" + error.GetErrorCode());
        }

        public void OnAdShown()
        {
            
        }

        public void OnAdExposured()
        {
            
        }

        public void OnAdClicked()
        {
            
        }
        

        public void OnAdLeaveApp()
        {
            
        }
        
        public void OnAdClosed()
        {
            // completeAd is set only by OnVideoCompleted, so the complete callback runs only when
            // the video played to the end; otherwise the close callback runs.
            if (!completeAd)
            {
                
                close?.Invoke();
            }

            var plus = UtilsExtend.CurTimeOfMills() - timeShow;
            if (completeAd)
            {
                completeAction.Invoke();
            }
            
        }

        long timeShow;
        public void OnVideoCached()
        {
            loaded?.Invoke();
        }

        public void OnVideoInit()
        {
            
        }

        public void OnVideoLoading()
        {
            
        }

        public void OnVideoStarted()
        {
            
            timeShow = UtilsExtend.CurTimeOfMills();
            
        }

        public void OnVideoPaused()
        {
            
        }

        public void OnVideoCompleted()
        {
            // Clears the shared ad so it cannot be shown again, and marks completion so OnAdClosed
            // takes the complete branch.
            fullScreenVideoAd = null;
            completeAd = true;
        }

        public void OnVideoError()
        {
            error(("video play error"));
        }

        public void OnVideoDetailPageShown()
        {
            
        }

        public void OnVideoDetailPageClosed()
        {
            
        }
        
        public void OnAdRenderSuccess()
        {
            
        }

        public void OnAdRenderFail()
        {
            
        }
        
        public void OnRewarded(System.Collections.Generic.Dictionary<string, string> rewardData)
        {
            
        }

        public void OnRewarded()
        {
        }
    }
}
