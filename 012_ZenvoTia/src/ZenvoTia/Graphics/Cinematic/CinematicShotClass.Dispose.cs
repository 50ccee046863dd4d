namespace ZenvoTia.Graphics.Cinematic
{
    public partial class CinematicShotClass
    {
        ~CinematicShotClass()
        {
            Dispose(false);
        }

        /// <summary>
        /// Destructs and frees the 252-byte native shot that the constructor allocated.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (m_nativeShot != null)
            {
                Module1.DestructCinematicShot(m_nativeShot);
                Module1.delete(m_nativeShot);
                m_nativeShot = null;
            }
        }
    }
}
