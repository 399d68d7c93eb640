// Stand-in for Ivi.Visa.Interop.IMessage of the VISA COM interop (no registry serves it).
namespace Ivi.Visa.Interop
{
    /// <summary>
    /// A message-based session to an instrument.
    /// </summary>
    public interface IMessage
    {
        /// <summary>Clears the session: input not yet read is dropped.</summary>
        void Clear();

        void Close();

        void WriteString(string data);

        /// <summary>Reads up to the termination character (or count characters).</summary>
        string ReadString(int count);
    }
}
