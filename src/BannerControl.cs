/*
 * Wraps a Banner carousel component on the same GameObject as a registered control, and exposes
 * its window type, page type, axis, loop flag and sprite list as properties that read and write
 * straight through to it. OnAwake must run before any property is used, because it fetches the
 * Banner that every accessor dereferences. Sprites picked in the asset group reach the carousel
 * through an apply callback that copies them into SpritesData. BannerFactory fills the pagination
 * and thumbnail child-control fields after it adds this component.
 */
using Autofac;
using Common;
using Common._3dpControl;
using NAssetsDatabase;
using Newtonsoft.Json;
using MeldeLor.UI;
using PaginationControl;
using System.Collections.Generic;
using UICommon._3dpControl;
using UICommon.Serialize;
using UnityEngine;

namespace BannerControl
{
	/// <summary>
	/// 轮播控件
	/// </summary>
	[Register(typeof(IControl), "BannerControl")]
	[DefaultValueClass]

	public class BannerControl : Control
	{
		#region Override Method
		protected override void OnAwake()
		{
			base.OnAwake();
			this._banner = this.GetComponent<Banner>();

			// Only the first callback does anything; the second is empty, so only an apply changes
			// the carousel's sprites.
			this._sprites?.SetApplyCallback(gameObject, () =>
			{
				this.SpritesData = this._sprites.Sprites;
			}, () =>
			{
			});
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// 轮播图集资源对象
		/// </summary>
		public AssetGroupSprite ListSprites { get => this._sprites; }

		/// <summary>
		/// 轮播页类型
		/// </summary>
		public Banner.BannerMultilPageType BannerMultilPageType { get => this._banner.MultilPageType; set => this._banner.MultilPageType = value; }

		public Banner.BannerWindowType WindowType { get => this._banner.WindowType; set => this._banner.WindowType = value; }

		/// <summary>
		/// 轴线排列类型
		/// </summary>
		public AxisType AxisType { get => this._banner.AxisType; set => this._banner.AxisType = value; }

		/// <summary>
		/// 循环循环
		/// </summary>
		[UIDefaultValue(false)]
		public bool LoopBanner { get => this._banner.LoopPlay; set => this._banner.LoopPlay = value; }

		/// <summary>
		/// Excluded from JSON, so the sprite list is not saved here; it reaches the carousel
		/// through ListSprites and its apply callback instead.
		/// </summary>
		[JsonIgnore]
		public List<Sprite> SpritesData
		{
			get => this._banner.Sprites;
			set => this._banner.Sprites = value;
		}

		#endregion

		#region Public Method
		/// <summary>
		/// 跳转到指定页
		/// </summary>
		/// <param name="index"></param>
		public void JumpToPage(int index)
		{
			this._banner.JumpToPage(index);
		}
		#endregion

		#region Private Field
		private Banner _banner;
		private AssetGroupSprite _sprites = new AssetGroupSprite();

		#endregion 

		public PaginationControl.PaginationControl PaginationControl;

		public ThumbviewControl ThumbviewControl;
	}
}
