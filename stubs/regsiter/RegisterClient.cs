// Stand-in for the licence client (namespace regsiter) that asks the maker's licence server. That
// server can't be reached here, so this stand-in ALWAYS refuses: no key, setting or date passes it.
using System.Linq;
using System.Net.NetworkInformation;

namespace regsiter
{
    public class RegisterClient
    {
        public const string Refusal = "授权验证失败：无法连接授权服务器，本软件未获得授权！";

        private readonly string productId;

        public RegisterClient(string productId)
        {
            this.productId = productId;
        }

        /// <summary>
        /// Whether the licence of the product is valid; here never.
        /// </summary>
        public bool CheckKeyOnline(out string error)
        {
            error = Refusal;
            return false;
        }

        /// <summary>
        /// The licence state: 2 is refused (with the reason in error), 3 registered. Here always 2.
        /// </summary>
        public int CheckState(out string error)
        {
            error = Refusal;
            return 2;
        }

        /// <summary>
        /// Asks for a licence for this machine; here always refused.
        /// </summary>
        public bool RegisterServer(string hexMac, string strMac, string custName, string baseUrl, string contacts,
            string qq, string telephone, string email, out string message)
        {
            message = Refusal;
            return false;
        }
    }

    public class ClientFunction
    {
        /// <summary>
        /// The first network card's address as "address|hex address", empty where there is none.
        /// </summary>
        public string GetMAC()
        {
            PhysicalAddress mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress())
                .FirstOrDefault(a => a.GetAddressBytes().Length > 0);
            if (mac == null)
            {
                return string.Empty;
            }
            string hex = mac.ToString();
            return string.Join("-", Enumerable.Range(0, hex.Length / 2).Select(i => hex.Substring(i * 2, 2))) + "|" + hex;
        }
    }
}
