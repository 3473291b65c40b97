/*
 * Describes the banner for the control catalog with its type key, thumbnail, tooltip and display
 * name. The type key matches the name that BannerControl and BannerFactory are registered under.
 */
using Autofac;
using Common;
using UnityEngine;

namespace BannerControl
{
	[ControlCatalog(Type = ControlCatalogAttribute.CatalogType.SystemControl, controlType = ControlCatalogAttribute.ControlType.Directvie)]
	[Register(typeof(IControlInfo), "BannerInfo")]
	public class BannerInfo : IControlInfo
	{
		#region Public Properties
		/// <summary>
		/// 控件类型
		/// </summary>
		public string Type => BannerInfo.ControlType;

		/// <summary>
		/// 缩略图
		/// </summary>
		public Texture2D ThumbnailTexture => ResourceLoader.GetThumbnail(this.Type);

		/// <summary>
		/// 提示信息
		/// </summary>
		public string Tooltip => "轮播控件";

		/// <summary>
		/// 控件
		/// </summary>
		public string ControlName => "轮播";

		public const string ControlType = "BannerControl";
		#endregion
	}
}
