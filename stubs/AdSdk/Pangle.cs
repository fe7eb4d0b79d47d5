// Stand-in for the Pangle (穿山甲, ByteDance.Union) Unity SDK: PangleBase.InitializeSDK, SDK.CreateAdNative, AdSlot.Builder, AdNative.LoadRewardVideoAd, RewardVideoAd and its listeners (only the members the project uses).
// The reward video always loads and plays to the end: LoadRewardVideoAd -> OnRewardVideoAdLoad, OnRewardVideoCached; ShowRewardVideoAd -> OnAdShow, OnVideoComplete, OnRewardVerify(true...), OnAdClose (next frame).
using System;
using AdSdkStandIn;

public class PangleBase
{
    public delegate void PangleInitializeCallBack(bool success, string message);

    public static void InitializeSDK(PangleInitializeCallBack callback)
    {
        // In this stub, initialization always reports success on the next frame, whereas the real
        // SDK can report failure through the same callback.
        AdLoop.Later(() => callback?.Invoke(true, "pangle stand-in ready"));
    }
}

namespace ByteDance.Union
{
    public enum AdOrientation { Vertical = 1 }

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

    // named by the project's ILRuntime adaptors only
    public interface IAppDownloadListener
    {
    }

    public sealed class AdSlot
    {
        internal string RewardName;
        internal int RewardAmount;

        public sealed class Builder
        {
            readonly AdSlot slot = new AdSlot();

            /// <summary>
            /// In this stub the code id is ignored, whereas the real SDK requests the ad for the
            /// given code id.
            /// </summary>
            public Builder SetCodeId(string codeId) { return this; }
            public Builder SetRewardName(string name) { slot.RewardName = name; return this; }
            public Builder SetRewardAmount(int amount) { slot.RewardAmount = amount; return this; }
            public Builder SetOrientation(AdOrientation orientation) { return this; }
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
