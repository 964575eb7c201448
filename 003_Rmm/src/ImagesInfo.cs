/*
 * Carries ImageSelectDialog's result: both image sources, their size, and a refresh flag.
 */
namespace Rmm
{
    class ImagesInfo
    {
        internal string imageNormal;
        internal string imageOver;
        internal uint width;
        internal uint height;
        internal bool refreshProperties;
    }

}
