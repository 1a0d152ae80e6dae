namespace Welratra.SCLib.Interop
{
   /// <summary>
   /// This enum specifies the type of credentials being returned when a client queries for credentials.
   /// </summary>
   public enum SCCredentialsType
   {
      SC_CREDENTIALSTYPE_ANONYMOUS              = 0,
      SC_CREDENTIALSTYPE_USERNAMEANDPASSWORD    = 1,
      SC_CREDENTIALSTYPE_LINKCODEANDTOKEN       = 2
   }
}
