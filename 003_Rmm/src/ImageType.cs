/*
 * Three image kinds with default values Normal 0, Background 1 and ConformIcon 2.
 */
namespace Rmm
{
    internal enum ImageType
    {
        Normal, Background, ConformIcon
    }
}
