// Stand-in for the Audience Network SDK's banner view: no network and nothing drawn. A load
// reports itself loaded at once; loads, shows and disposals are kept in AdView.Log.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AudienceNetwork
{
    public enum AdSize { BANNER_HEIGHT_50, BANNER_HEIGHT_90 }
    public enum AdPosition { TOP, BOTTOM, CUSTOM }

    public sealed class AdView
    {
        public static readonly List<string> Log = new List<string>();
        readonly string placementId;
        bool disposed;

        public Action AdViewDidLoad;
        public Action<string> AdViewDidFailWithError;
        public Action AdViewWillLogImpression;
        public Action AdViewDidClick;

        public AdView(string placementId, AdSize size) { this.placementId = placementId; }

        /// <summary>Nothing is drawn, so there is no view to tie to the object.</summary>
        public void Register(GameObject gameObject) { }

        public void LoadAd()
        {
            Log.Add(placementId + " loaded");
            AdViewDidLoad?.Invoke();
        }

        public void Show(double x, double y, bool option) => Log.Add($"{placementId} shown at {x},{y}");
        public void Show(AdPosition position) => Log.Add($"{placementId} shown at {position}");
        public void Show(double y) => Log.Add($"{placementId} shown at {y}");

        public void Dispose()
        {
            disposed = true;
            Log.Add(placementId + " disposed");
        }

        public static implicit operator bool(AdView view) => view != null && !view.disposed;
    }
}
