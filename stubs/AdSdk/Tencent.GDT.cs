// Stand-in for the Tencent GDT (优量汇) Unity SDK: GDTSDKManager, RewardVideoAd, IRewardVideoAdListener, AdError (only the members the project uses).
// The reward video always loads and plays to the end: LoadAd -> OnAdLoaded, OnVideoCached; ShowAD -> OnAdShown, OnAdExposured, OnVideoStarted, OnVideoCompleted, OnRewarded, OnAdClosed (next frame).
using System.Collections.Generic;
using AdSdkStandIn;

namespace Tencent.GDT
{
    public static class GDTSDKManager
    {
        /// <summary>
        /// In this stub this does nothing, whereas the real SDK initializes itself with the app id.
        /// </summary>
        public static void Init(string appId)
        {
        }
    }

    public class AdError
    {
        readonly int code;
        readonly string msg;

        public AdError(int code, string msg)
        {
            this.code = code;
            this.msg = msg;
        }

        public int GetErrorCode() { return code; }
        public string GetErrorMsg() { return msg; }
    }

    public interface IRewardVideoAdListener
    {
        void OnAdLoaded();
        void OnError(AdError error);
        void OnAdShown();
        void OnAdExposured();
        void OnAdClicked();
        void OnAdLeaveApp();
        void OnAdClosed();
        void OnVideoCached();
        void OnVideoInit();
        void OnVideoLoading();
        void OnVideoStarted();
        void OnVideoPaused();
        void OnVideoCompleted();
        void OnVideoError();
        void OnVideoDetailPageShown();
        void OnVideoDetailPageClosed();
        void OnAdRenderSuccess();
        void OnAdRenderFail();
        void OnRewarded(Dictionary<string, string> rewardData);
        void OnRewarded();
    }

    public class RewardVideoAd
    {
        IRewardVideoAdListener listener;
        bool loaded;

        /// <summary>
        /// In this stub the placement id is ignored, whereas the real SDK loads ads for that
        /// placement.
        /// </summary>
        public RewardVideoAd(string placementId)
        {
        }

        public void SetListener(IRewardVideoAdListener listener)
        {
            this.listener = listener;
        }

        public void SetVideoMuted(bool muted)
        {
        }

        public void LoadAd()
        {
            AdLoop.Later(() =>
            {
                loaded = true;
                if (listener == null)
                    return;
                listener.OnAdLoaded();
                listener.OnVideoCached();
            });
        }

        public void ShowAD()
        {
            AdLoop.Later(() =>
            {
                if (listener == null)
                    return;
                if (!loaded)
                {
                    listener.OnError(new AdError(5002, "ad not loaded"));
                    return;
                }
                loaded = false;
                listener.OnAdShown();
                listener.OnAdExposured();
                listener.OnVideoStarted();
                listener.OnVideoCompleted();
                listener.OnRewarded(new Dictionary<string, string>());
                listener.OnRewarded();
                listener.OnAdClosed();
            });
        }
    }
}
