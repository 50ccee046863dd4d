namespace ZenvoTia.GUI
{
    public unsafe partial class CarouselClass
    {
        /// <summary>
        /// Rebuilds the arrows after their size or offsets changed in the native carousel.
        /// </summary>
        protected void Handle_Arrow_Properties_Change()
        {
            Module1.RefreshCarousel(this.Get_Carousel_Ptr());
        }
    }
}
