using System.Reflection;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// Identity class for ...Idq.dlls
    /// </summary>
    public class Identity
    {
        /// <summary>
        /// Static identity method. Returns info for executing assembly.
        /// </summary>
        /// <returns>Assembly info</returns>
        public static IdentityInfo Info()
        {
            if (info == null)
                info = new IdentityInfo(Assembly.GetExecutingAssembly());
            return info;
        }

        // static member(s)
        private static IdentityInfo info = null;
    }
}
