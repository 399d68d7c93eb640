/*
 * Empty entry point: Main ignores its arguments and returns at once.
 */
using Bramedor.BTS.Service;

namespace WCFManager
{
    class Program
    {
        static void Main(string[] args)
        {

        }
    }
}
