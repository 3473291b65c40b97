// Stand-in for the MeldeLor.UI runtime widgets that the banner drives: only the members the plug-in calls.
using System.Collections.Generic;
using UnityEngine;

namespace MeldeLor.UI
{
	public enum AxisType
	{
		Horizontal,
		Vertical
	}

	public class Banner : MonoBehaviour
	{
		public enum BannerMultilPageType
		{
			Two,
			Three
		}

		public enum BannerWindowType
		{
			SingleWindow,
			MultilWindow,
			Pagination
		}

		public BannerMultilPageType MultilPageType;
		public BannerWindowType WindowType;
		public AxisType AxisType;
		public bool LoopPlay;
		public List<Sprite> Sprites = new List<Sprite>();

		public int CurrentPage { get; private set; }

		/// <summary>
		/// Turns to the page when index names one of the sprites, else stays.
		/// </summary>
		public void JumpToPage(int index)
		{
			if (index >= 0 && index < this.Sprites.Count)
			{
				this.CurrentPage = index;
			}
		}
	}

	public class ThumbScrollview : MonoBehaviour
	{
		public int Step;
		public Vector2 ItemSize;
	}

	public class BannerSkinDefine
	{
		public string BannerNextviewNormal = "BannerNextviewNormal";
		public string BannerNextviewPressed = "BannerNextviewPressed";
		public string BannerNextviewDisable = "BannerNextviewDisable";
		public string BannerNextviewHighlighted = "BannerNextviewHighlighted";
		public string BannerPreviewNormal = "BannerPreviewNormal";
		public string BannerPreviewPressed = "BannerPreviewPressed";
		public string BannerPreviewDisable = "BannerPreviewDisable";
		public string BannerPreviewHighlighted = "BannerPreviewHighlighted";
	}
}
