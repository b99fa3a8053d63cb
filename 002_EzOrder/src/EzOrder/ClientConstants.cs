/*
 * Keeps shared names as public static fields and reads string values from the machine-wide
 * registry. OnlineOrderHandler compares running process names against these fields and reads its
 * connection status through ReadFromRegistry under ROOT_REGISTRY_KEY. Each reader opens a subkey
 * under HKEY_LOCAL_MACHINE and returns the named value. Inside its try block, a missing key, a
 * missing value or an exception all become an empty string.
 */
namespace EzOrder
{
    using System;
    using Microsoft.Win32;

    /// <summary>
    /// The fields are static but not readonly, so any code can reassign them and every later reader
    /// sees the new value.
    /// </summary>
    public class ClientConstants
    {
        public static String REGISTRY_KEY = "Software\\NorteFen\\EzOrder\\UserData";
        public static String ROOT_REGISTRY_KEY = "Software\\NorteFen\\EzOrder";
        public static String EMPTY_STRING = "";
        public static String EzOrderClientProcName = "EzOrderClient";
        public static String CalbeNixProcName = "EzOrderTool";
        public static String SelfOrderServiceName = "SelfOrderService.Api";
        public static String EzOrderHelperProcName = "ZendeTo";

        public ClientConstants()
        {

        }
    }//end class

    public class ReadFromRegistry
    {
        public static string getRegistryValueEx(String key, bool bLogging)
        {
            String value = "";

            RegistryKey thisKey = Registry.LocalMachine;
            thisKey = thisKey.OpenSubKey(ClientConstants.REGISTRY_KEY);
            
            try
            {
                if (thisKey == null)
                {
                    value = "";
                }
                else
                {
                    // GetValue returns the empty-string default when the value name is absent. A
                    // value stored as a non-string type makes the cast throw InvalidCastException,
                    // and the catch turns that into an empty string.
                    value = (String)thisKey.GetValue(key, "");
                }
                return value;
            }
            catch (Exception)
            {
                return ClientConstants.EMPTY_STRING;
            }

        }

        public static string getRegistryValue(String key)
        {
            String value = "";
            
            RegistryKey thisKey = Registry.LocalMachine;
            thisKey = thisKey.OpenSubKey(ClientConstants.REGISTRY_KEY);
            try
            {
                if (thisKey == null)
                {
                    value = "";
                }
                else
                {
                    value = (String)thisKey.GetValue(key, "");
                }
                return value;
            }
            catch (Exception)
            {
                return ClientConstants.EMPTY_STRING;
            }

        }

        /// <summary>
        /// Works like the one-argument overload, but the caller supplies the subkey path relative
        /// to HKEY_LOCAL_MACHINE instead of REGISTRY_KEY.
        /// </summary>
        public static string getRegistryValue(String key, String path)
        {
            String value = "";
            
            RegistryKey thisKey = Registry.LocalMachine;
            thisKey = thisKey.OpenSubKey(path);
            try
            {
                if (thisKey == null)
                {
                    value = "";
                }
                else
                {
                    value = (String)thisKey.GetValue(key, "");
                }
                return value;

            }
            catch (Exception)
            {
                return ClientConstants.EMPTY_STRING;
            }

        }
    }//
}
