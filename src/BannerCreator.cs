using MeldeLor.UI;
using UnityEngine;

namespace BannerControl
{
	/// <summary>
	/// 轮播控件模板
	/// </summary>
	public class BannerCreator
	{
		#region Public Method
		/// <summary>
		/// Builds the template: a Banner with children "ThumbView" (Lbtn, Rbtn) and "Pagination".
		/// </summary>
		public GameObject Create()
		{
			var banner = new GameObject("Banner");
			banner.AddComponent<Banner>();
			var thumbview = this.CreateChild(banner, "ThumbView");
			thumbview.AddComponent<ThumbScrollview>();
			this.CreateChild(thumbview, "Lbtn");
			this.CreateChild(thumbview, "Rbtn");
			this.CreateChild(banner, "Pagination");
			return banner;
		}
		#endregion

		#region Private Method
		private GameObject CreateChild(GameObject parent, string name)
		{
			var child = new GameObject(name);
			child.transform.SetParent(parent.transform);
			return child;
		}
		#endregion
	}
}
