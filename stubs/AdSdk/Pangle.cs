// Stand-in for the Pangle (穿山甲, ByteDance.Union) Unity SDK: PangleBase.InitializeSDK, SDK.CreateAdNative, AdSlot.Builder, AdNative.LoadRewardVideoAd, RewardVideoAd and its listeners.
// The reward video always loads and plays to the end: LoadRewardVideoAd -> OnRewardVideoAdLoad, OnRewardVideoCached; ShowRewardVideoAd -> OnAdShow, OnVideoComplete, OnRewardVerify(true...), OnAdClose (next frame).
using System;
using AdSdkStandIn;

public class PangleBase
{
    public delegate void PangleInitializeCallBack(bool success, string message);

    public static void InitializeSDK(PangleInitializeCallBack callback)
    {
        AdLoop.Later(() => callback?.Invoke(true, "pangle stand-in ready"));
    }
}

namespace ByteDance.Union
{
    public enum AdOrientation { Vertical = 1, Horizontal = 2 }

    public interface IRewardVideoAdListener
    {
        void OnError(int code, string message);
        void OnRewardVideoAdLoad(RewardVideoAd ad);
        void OnRewardVideoCached();
    }

    public interface IRewardAdInteractionListener
    {
        void OnAdShow();
        void OnAdVideoBarClick();
        void OnAdClose();
        void OnVideoComplete();
        void OnVideoSkip();
        void OnVideoError();
        void OnRewardVerify(bool rewardVerify, int rewardAmount, string rewardName);
    }

    public interface IAppDownloadListener
    {
        void OnIdle();
        void OnDownloadActive(long totalBytes, long currBytes, string fileName, string appName);
        void OnDownloadPaused(long totalBytes, long currBytes, string fileName, string appName);
        void OnDownloadFailed(long totalBytes, long currBytes, string fileName, string appName);
        void OnDownloadFinished(long totalBytes, string fileName, string appName);
        void OnInstalled(string fileName, string appName);
    }

    public sealed class AdSlot
    {
        public string CodeId { get; private set; }
        public string RewardName { get; private set; }
        public int RewardAmount { get; private set; }
        public string UserId { get; private set; }
        public string MediaExtra { get; private set; }
        public AdOrientation Orientation { get; private set; }

        public sealed class Builder
        {
            readonly AdSlot slot = new AdSlot();

            public Builder SetCodeId(string codeId) { slot.CodeId = codeId; return this; }
            public Builder SetSupportDeepLink(bool support) { return this; }
            public Builder SetImageAcceptedSize(int width, int height) { return this; }
            public Builder SetAdCount(int count) { return this; }
            public Builder SetRewardName(string name) { slot.RewardName = name; return this; }
            public Builder SetRewardAmount(int amount) { slot.RewardAmount = amount; return this; }
            public Builder SetUserID(string id) { slot.UserId = id; return this; }
            public Builder SetMediaExtra(string extra) { slot.MediaExtra = extra; return this; }
            public Builder SetOrientation(AdOrientation orientation) { slot.Orientation = orientation; return this; }
            public AdSlot Build() { return slot; }
        }
    }

    public static class SDK
    {
        public static AdNative CreateAdNative()
        {
            return new AdNative();
        }
    }

    public sealed class AdNative
    {
        public void LoadRewardVideoAd(AdSlot adSlot, IRewardVideoAdListener listener)
        {
            var ad = new RewardVideoAd(adSlot);
            AdLoop.Later(() =>
            {
                if (listener == null)
                    return;
                listener.OnRewardVideoAdLoad(ad);
                listener.OnRewardVideoCached();
            });
        }
    }

    public sealed class RewardVideoAd : IDisposable
    {
        readonly AdSlot slot;
        IRewardAdInteractionListener listener;
        bool shown;

        internal RewardVideoAd(AdSlot slot)
        {
            this.slot = slot ?? new AdSlot();
        }

        public void SetRewardAdInteractionListener(IRewardAdInteractionListener listener)
        {
            this.listener = listener;
        }

        public void SetDownloadListener(IAppDownloadListener listener)
        {
        }

        public void ShowRewardVideoAd()
        {
            if (shown)
                return;
            shown = true;
            AdLoop.Later(() =>
            {
                if (listener == null)
                    return;
                listener.OnAdShow();
                listener.OnVideoComplete();
                listener.OnRewardVerify(true, slot.RewardAmount, slot.RewardName);
                listener.OnAdClose();
            });
        }

        public void Dispose()
        {
            listener = null;
        }
    }
}
