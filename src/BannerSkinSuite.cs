/*
 * Skins a banner control by registering sub-skins on its parts. OnApply finds the left and right
 * arrow buttons under ThumbView and the Pagination child. It registers a button skin on each arrow
 * and a default pagination skin on the pagination child. The arrow skins take their normal,
 * pressed, disabled and highlighted images from BannerSkinDefine and share this suite's
 * DefaultIdentifier.
 */
using Autofac;
using MeldeLor.UI;
using PaginationControl;
using UICommon._3dpControl;
using UnityButton;
using UnityEngine;

namespace BannerControl
{
    /// <summary>
    /// 轮播控件皮肤适配器
    /// </summary>
    [Register(typeof(SkinSuiteBase), typeof(BannerControl))]
    public class BannerSkinSuite : SkinSuiteBase
    {
        #region Public Properties
        /// <summary>
        /// 皮肤ID
        /// </summary>
        public override string DefaultIdentifier { get; set; } = "112840e6-0eba-4f68-806b-c51edfeacada";

        /// <summary>
        /// 有关资源定义
        /// </summary>
        public BannerSkinDefine BannerSkinDefine { get; set; } = new BannerSkinDefine();

        #endregion

        #region Protected Method

        protected override void OnApply(GameObject target)
        {
            // The paths are relative to the target, so the template must contain ThumbView/Lbtn,
            // ThumbView/Rbtn and Pagination; a missing one throws before any skin is registered.
            var btnL = target.transform.Find("ThumbView/Lbtn").gameObject;//左
            var btnR = target.transform.Find("ThumbView/Rbtn").gameObject;//右
            var conPagination = target.transform.Find("Pagination").gameObject;//指视图
            this.ApplyRBtn(btnR);
            this.ApplyLBtn(btnL);
            this.ApplyPagin(conPagination);
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The right arrow gets the Nextview images, and ApplyLBtn mirrors this with the Preview
        /// images.
        /// </summary>
        private void ApplyRBtn(GameObject target)
        {
            var skinDefine = this.BannerSkinDefine;
            base.RegisterAsSkin(target, new UnityButtonSkinSuite
            {
                DefaultIdentifier = this.DefaultIdentifier,
                ButtonSkinDefine =
                {
                    Normal = skinDefine.BannerNextviewNormal,
                    Pressed = skinDefine.BannerNextviewPressed,
                    Disable = skinDefine.BannerNextviewDisable,
                    Highlight = skinDefine.BannerNextviewHighlighted
                }
            });
        }

        private void ApplyLBtn(GameObject target)
        {
            var skinDefine = this.BannerSkinDefine;
            base.RegisterAsSkin(target, new UnityButtonSkinSuite
            {
                DefaultIdentifier = this.DefaultIdentifier,
                ButtonSkinDefine =
                {
                    Normal = skinDefine.BannerPreviewNormal,
                    Pressed = skinDefine.BannerPreviewPressed,
                    Disable = skinDefine.BannerPreviewDisable,
                    Highlight = skinDefine.BannerPreviewHighlighted
                }
            });
        }


        private void ApplyPagin(GameObject target)
        {
            // The pagination skin keeps its own defaults, and nothing from BannerSkinDefine is
            // passed to it.
            base.RegisterAsSkin(target, new PaginationSkinSuite());
        }
        #endregion
    }
}
