/*
 * Kinds of file location, numbered from 1: Local, Lan, then Url.
 */
namespace Bramedor.BTS.Service
{
    public enum FilePathType
    {
        Local = 1,
        Lan,
        Url
    }
}
