/*
 * Draws the inspector for a BannerControl. OnStart caches the target and looks up property handles
 * by name, and OnInspectorGUI draws the type, axis, autoplay and sprite fields on each pass.
 * Depending on WindowType, it marks every Control under the thumbnail child or the pagination
 * child as internal or not. Only the multi-window type also shows the page-count popup. The names
 * passed to FindProperty must match BannerControl's property names.
 */
using Common._3dpControl;
using Inspector;
using Inspector.UI;
using UnityEngine;

namespace BannerControl
{
	[CustomEditor(typeof(BannerControl))]
	public class BannerControlEditor : Editor
	{
		#region Public Method

		public override void OnStart()
		{
			base.OnStart();
			this._control = inspectorObject.TargetObject as BannerControl;
			// Keeps the pagination control's Amount property out of this inspector.
			this._control.PaginationControl.HideInspectorProperty("Amount");
			this._winType = inspectorObject.FindProperty("WindowType");
			this._pageType = inspectorObject.FindProperty("BannerMultilPageType");
			this._axisType = inspectorObject.FindProperty("AxisType");
			this._loop = inspectorObject.FindProperty("LoopBanner");
			_sprites = inspectorObject.FindProperty("ListSprites");
		}

		public override void OnInspectorGUI()
		{
			InspectorLayout.EnumPopup(this._winType, "类型");
			InspectorLayout.EnumPopup(this._axisType, "排列");
			InspectorLayout.BoolField(this._loop, "自动播放");
			InspectorLayout.PropertyField(this._sprites);

			// Switches on the control's current value, so the child flags follow whatever window
			// type the control holds at draw time.
			switch (this._control.WindowType)
			{
				case MeldeLor.UI.Banner.BannerWindowType.SingleWindow:
					this.SetInternal(this._control.ThumbviewControl.gameObject,true);
					this.SetInternal(this._control.PaginationControl.gameObject,false);
					break;
				case MeldeLor.UI.Banner.BannerWindowType.MultilWindow:
					this.SetInternal(this._control.ThumbviewControl.gameObject,true);
					this.SetInternal(this._control.PaginationControl.gameObject,false);
					InspectorLayout.EnumPopup(_pageType, "视窗数量");
					break;
				case MeldeLor.UI.Banner.BannerWindowType.Pagination:
					this.SetInternal(this._control.ThumbviewControl.gameObject,false);
					this.SetInternal(this._control.PaginationControl.gameObject,true);
					break;
				default:
					break;
			}
		}
		#endregion

		#region Private Method
		public void SetInternal(GameObject objControl, bool isInternal)
		{
			if (objControl == null)
				throw new System.ArgumentNullException("objControl");

			// Passing true includes inactive descendants, so hidden child controls are flagged
			// too.
			var controls = objControl.GetComponentsInChildren<Control>(true);
			foreach (var control in controls)
			{
				control.IsInternalControl = isInternal;
			}
		}

		#endregion

		#region Private Field
		private BannerControl _control;
		private IInspectorProperty _winType;
		private IInspectorProperty _pageType;
		private IInspectorProperty _axisType;
		private IInspectorProperty _loop;
		private IInspectorProperty _sprites;
		#endregion
	}
}
