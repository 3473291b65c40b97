/*
 * Wraps a ThumbScrollview on the same GameObject as a registered control and forwards its step and
 * item size. OnAwake must fetch the scroll view before either property is read or set.
 * ThumbviewFactory fills the two arrow button fields.
 */
using Autofac;
using Common._3dpControl;
using MeldeLor.UI;
using UICommon.Inspector;
using UnityButton;
using UnityEngine;

namespace BannerControl
{
	[Register(typeof(IControl), "ThumbviewControl")]
	public class ThumbviewControl : Control
	{
		#region Override Method
		protected override void OnAwake()
		{
			base.OnAwake();
			this._thumbview = this.GetComponent<ThumbScrollview>();
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// 步长
		/// </summary>
		[InspectorLabel("步长")]
		public int Step { get => this._thumbview.Step; set => this._thumbview.Step = value; }

		/// <summary>
		/// 子项大小
		/// </summary>
		[InspectorLabel("子项大小")]
		public Vector2 ItemSize { get => this._thumbview.ItemSize; set => this._thumbview.ItemSize = value; }

		#endregion

		#region Private Field

		private ThumbScrollview _thumbview;
		public UnityButton.UnityButton Lbtn;
		public UnityButton.UnityButton Rbtn;

		#endregion

	}
}
