/*
 * Builds the runtime schema for DataType.proto when the class is first used. The static
 * constructor decodes an embedded base64 text into the bytes of a serialized file descriptor. It
 * passes those bytes, with no dependency files, to the protocol-buffers library. The library hands
 * the built root back through a delegate, which stores it in the static field that Descriptor
 * reads. The delegate also returns an extension registry that stays empty, because this schema
 * registers no extensions.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {

  #region Descriptor holder
  /// <summary>
  /// Static holder for the schema of DataType.proto, which declares the enum TDataType (values as in ManageProtocol.cs).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DataType {

    #region Extension registration
    /// <summary>
    /// Called from the assigner in the static constructor with a freshly created registry. The body
    /// adds nothing, so the registry handed back to the library holds no extensions, and calling it
    /// again or with any other registry changes nothing.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the field exactly as the assigner left it; there is no lazy build here. C# runs the
    /// static constructor before the first access to this property, so readers never trigger a
    /// second build.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, inside the assigner delegate rather than in the constructor body. It cannot
    /// be readonly, because C# forbids assigning a static readonly field from within an anonymous
    /// method.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first static member access. The pieces are joined and then decoded. A
    /// malformed base64 text would make FromBase64String throw, which C# reports as a
    /// TypeInitializationException on this and every later use of the class.
    /// </summary>
    static DataType() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg5EYXRhVHlwZS5wcm90bxIHQlRTUExVUyq7GAoJVERhdGFUeXBlEggKBE5P", 
            "TkUQABIICgRNQUlOEAESCgoGQVVYVk9MEAISCwoHQVVYVEVNUBADEgoKBkFV", 
            "WENVUhAEEgsKB01VTFRWT0wQBRIMCghNVUxUVEVNUBAGEgsKB01VTFRDVVIQ", 
            "BxINCglDTEFNUFRFTVAQCBIOCgpDTEFNUFBSRVNTEAkSEQoNQ0xBTVBBSVJQ", 
            "UkVTUxAKEg4KCkxFQURFUlRFTVAQCxILCgdSRURURU1QEAwSDAoISFVNSURJ", 
            "VFkQDRIJCgVUSElDSxAOEggKBEZMT1cQDxIHCgNWT0MQEBIHCgNCQVIQERIK", 
            "CgZOZXd0b24QEhITCg5FeHRlcm5hbEFVWFZPTBDqBxIUCg9FeHRlcm5hbEFV", 
            "WFRFTVAQ6wcSEwoORXh0ZXJuYWxBVVhDVVIQ7AcSFAoPRXh0ZXJuYWxNVUxU", 
            "Vk9MEO0HEhUKEEV4dGVybmFsTVVMVFRFTVAQ7gcSFAoPRXh0ZXJuYWxNVUxU", 
            "Q1VSEO8HEhYKEUV4dGVybmFsQ0xBTVBURU1QEPAHEhcKEkV4dGVybmFsQ0xB", 
            "TVBQUkVTUxDxBxIaChVFeHRlcm5hbENMQU1QQUlSUFJFU1MQ8gcSFwoSRXh0", 
            "ZXJuYWxMRUFERVJURU1QEPMHEhQKD0V4dGVybmFsUkVEVEVNUBD0BxIVChBF", 
            "eHRlcm5hbEhVTUlESVRZEPUHEhIKDUV4dGVybmFsVEhJQ0sQ9gcSEQoMRXh0", 
            "ZXJuYWxGTE9XEPcHEhAKC0V4dGVybmFsVk9DEPgHEhAKC0V4dGVybmFsQkFS", 
            "EPkHEhMKDkV4dGVybmFsTmV3dG9uEPoHEhYKEUF1dG9QbGNBdXRvU3RhdHVz", 
            "ELAJEhUKEEF1dG9QbGNGaXhTaGllbGQQsQkSFgoRQXV0b1BsY1Ntb2tlQWxh", 
            "cm0QsgkSFQoQQXV0b1BsY0ZpeFN0YXR1cxCzCRIUCg9BdXRvUGxjTWF0ZXJp", 
            "YWwQtAkSGAoTQXV0b1BsY0ZpeFRlbXBSYW5nZRC1CRITCg5BdXRvUGxjUmVx", 
            "dWVzdBC2CRIXChJBdXRvUGxjUHJlc3NDaGFuZ2UQtwkSFgoRQXV0b1BsY1dv", 
            "cmtGaW5pc2gQuAkSEQoMQXV0b1BsY0hlYXJ0ELkJEhUKEEF1dG9QbGNSdW5T", 
            "dGF0dXMQugkSFwoSQXV0b1BsY0NhbGlUcmlnZ2VyELsJEhYKEUF1dG9QbGND", 
            "YWxpRmluaXNoELwJEhgKE0F1dG9QbGNQcmVzc0VyclN0b3AQvQkSEQoMQXV0", 
            "b1BsY01vdmUyEL4JEhUKEEF1dG9QbGNGYW5TdGF0dXMQvwkSFAoPQXV0b1Bs", 
            "Y0ZvcmVjYXN0EMAJEhoKFUF1dG9QbGNTcG90Q2hlY2tTdGFydBDBCRIbChZB", 
            "dXRvUGxjU3BvdENoZWNrUmVzdWx0EMIJEhoKFUF1dG9QbGNTcG90Q2hlY2tE", 
            "b2luZxDDCRIZChRBdXRvUGxjVGVtcEhlYXJ0U3RvcBDECRIXChJBdXRvUGxj", 
            "Rml4UG9sYXJpdHkQxQkSHAoXQXV0b1BsY0ZpeEFibm9ybWFsQWxhcm0QxgkS", 
            "HgoZQXV0b1BsY1BhcnRpY2xlU21va2VBbGFybRDHCRIYChNBdXRvUGxjQ09T", 
            "bW9rZUFsYXJtEMgJEhUKEEF1dG9QbGNBbGxvd0ZlZWQQyQkSFwoSQXV0b1Bs", 
            "Y1ZvbEN1ckNoZWNrEMoJEhQKD0F1dG9QbGNGaXJlMTIzMBDLCRIaChVBdXRv", 
            "UGxjRmlyZVNwcmF5U3RhcnQQzAkSEwoOQXV0b1BsY0VudlRlbXAQzQkSHQoY", 
            "QXV0b1BsY1N5c0FpclByZXNzU3RhdHVzEM4JEiEKHEF1dG9QbGNTbW9rZUV4", 
            "aGF1c3RGYW5TdGF0dXMQzwkSHgoZQXV0b1BsY0xpZ2h0QWN0aXZhdFN0YXR1", 
            "cxDQCRIaChVBdXRvUGxjVXJnZW50UG93ZXJvZmYQ0QkSGwoWQXV0b1BsY05l", 
            "ZWRsZUJlZFN0YXR1cxDSCRIaChVBdXRvUGxjTmVlZGxlQmVkRXZlbnQQ0wkS", 
            "FgoRQXV0b1BsY1RyYXlTdGF0dXMQ1AkSFQoQQXV0b1BsY0ZpcmVTcGFyeRDV", 
            "CRIaChVBdXRvUGxjRmlyZVNwYXJ5RmF1bHQQ1gkSFQoQQXV0b1BsY0NvbVN0", 
            "YXR1cxDXCRIaChVBdXRvUGxjTmVlZGxlQmVkQ2xvc2UQ2AkSFQoQQXV0b1Bs", 
            "Y0ZpcmVMZXZlbBDZCRIXChJBdXRvUGxjVm9sU3VkZGVubHkQ2gkSHwoaQXV0", 
            "b1BsY1NpbmdsZUNlbGxUZW1wQWxhcm0Q2wkSHgoZQXV0b1BsY011bHRpQ2Vs", 
            "bFRlbXBBbGFybRDcCRIkCh9BdXRvUGxjU2luZ2xlQ2VsbEVhcmx5VGVtcEFs", 
            "YXJtEN0JEhgKE0F1dG9QbGNGaXhBYm5vclN0b3AQ3gkSEQoMQXV0b1BsY01v", 
            "dmUxEN8JEhMKDkF1dG9QbGNUdXJuQ2FwEOAJEhcKEkF1dG9QbGNHbG9iYWxW", 
            "b2xVcBDhCRIWChFBdXRvUGxjQWNjZXNzRG9vchDiCRIYChNBdXRvUGxjVGVt", 
            "cENoYW5nZU9LEOMJEhkKFEF1dG9QbGNQcmVzc0NoYW5nZU9LEOQJEhsKFkF1", 
            "dG9QbGNQdXNoUG9sbEluUGxhY2UQ5QkSGQoUQXV0b1BsY1B1c2hQb2xsUmVz", 
            "ZXQQ5gkSFAoPQXV0b1BsY1NldFByZXNzEOcJEhUKEEF1dG9QbGNSZWFsUHJl", 
            "c3MQ6AkSEwoOQXV0b1BsY0xhbVRlbXAQ6QkSGgoVQXV0b1BsY0luc3BlY3Rp", 
            "b25UZW1wEOoJEhEKDEF1dG9QbGNBbGxORxDrCRIVChBBdXRvUGxjUG93ZXJD", 
            "YWxpEOwJEhcKEkF1dG9QbGNUZXN0aW5nQWRkchDtCRIXChJBdXRvUGxjQmFy", 
            "Q29kZUJpbmQQ7gkSFQoQQXV0b1BsY0Zvcm01VmVychDvCRIVChBBdXRvUGxj", 
            "RmlyZUFsYXJtEPAJEhMKDkF1dG9QbGNGaXhPcGVuEPEJEhYKEUF1dG9QbGNX", 
            "aG9sZUVycm9yEPIJEhgKE0F1dG9QbGNNRVNGaXJlQWxhcm0Q8wkSFwoSQXV0", 
            "b1BsY0ZpeFJlcVNwcmF5EPQJEhcKEkF1dG9QbGNTbW9rZUFsYXJtMhD1CRIZ", 
            "ChRBdXRvUGxjU21va2VBbGFybU9wcBD2CRIbChZBdXRvUGxjRml4VGVtcFJh", 
            "bmdlT3BwEPcJEhMKDkF1dG9QbGNCYXJDb2RlEPgJEhcKEkF1dG9QbGNCYXRT", 
            "ZXJpYWxObxD5CRIXChJBdXRvUGxjRml4Q29tZUZyb20Q+gkSGAoTQXV0b1Bs", 
            "Y0xvY2F0aW9uQWRkchD7CRITCg5BdXRvUGxjU2V0VGVtcBD8CRISCg1BdXRv", 
            "UGxjSW5UcmF5EP0JEhMKDkF1dG9QbGNIYXNUcmF5EP4JEhoKFUF1dG9QbGND", 
            "eWxpbmRlckZvcmVJbhD/CRIaChVBdXRvUGxjQ3lsaW5kZXJCYWNrSW4QgAoS", 
            "HgoZQXV0b1BsY0N5bGluZGVyUG93ZXJTdGF0ZRCBChIXChJBdXRvUGxjV3p5", 
            "QWlyU3RhdGUQggoSFwoSQXV0b1BsY0xvd0FpclN0YXRlEIMKEhgKE0F1dG9Q", 
            "bGNIaWdoQWlyU3RhdGUQhAoSFQoQQXV0b1BsY0lzVHJheVRvcBCFChIWChFB", 
            "dXRvUGxjTGlnaHRTdGF0ZRCGChIXChJBdXRvUGxjTmVnQWlyVmFsdWUQhwoS", 
            "FgoRQXV0b1BsY09wdGlvblR5cGUQiAoSEwoOQXV0b1BsY0VyckNvZGUQiQoS", 
            "GQoUQXV0b1BsY05lYXJGaXJlQWxhcm0QigoSFwoSQXV0b1BsY0ZpeEFibm9y", 
            "bWFsEIsKEhsKFkF1dG9QbGNXaG9sZURvb3JTdGF0dXMQjAoSFgoRQXV0b1Bs", 
            "Y1dob2xlSGVhcnQQjQoSGgoVQXV0b1BsY1dob2xlQXV0b1N0YXRlEI4KEhgK", 
            "E0F1dG9QbGNXaG9sZVByb3RlY3QQjwoSFQoQQXV0b1BsY1N5c3RlbVJ1bhCQ", 
            "ChIWChFBdXRvUGxjQWxhcm1SZXNldBCRChIbChZBdXRvUGxjT25saW5lRGV0", 
            "ZWN0aW9uEJIKYgZwcm90bzM="));
      // The library invokes this with the built root. Storing the root comes first so that
      // Descriptor is populated; the registry filled by RegisterAllExtensions is then returned to
      // the library.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty FileDescriptor array declares that this schema depends on no other file. The
      // library combines the bytes, that dependency list and the assigner to construct the root
      // and deliver it back.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
