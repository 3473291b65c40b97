/*
 * Describes the thumbnail view for the control catalog with its type key, thumbnail, tooltip and
 * display name. The key matches the name that ThumbviewControl and its factory are registered
 * under.
 */
using Autofac;
using Common;
using UnityEngine;

namespace BannerControl
{
	[ControlCatalog(Type = ControlCatalogAttribute.CatalogType.SystemControl, controlType = ControlCatalogAttribute.ControlType.Directvie)]
	public class ThumbviewInfo : IControlInfo
	{
		#region Public Properties
		/// <summary>
		/// 控件类型
		/// </summary>
		public string Type => ThumbviewInfo.ControlType;

		/// <summary>
		/// 缩略图
		/// </summary>
		public Texture2D ThumbnailTexture => ResourceLoader.GetThumbnail(this.Type);

		/// <summary>
		/// 提示信息
		/// </summary>
		public string Tooltip => "缩略图组件";

		/// <summary>
		/// 控件
		/// </summary>
		public string ControlName => "缩略图组件";


		public const string ControlType = "ThumbviewControl";
		#endregion
	}
}
