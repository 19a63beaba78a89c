/*
 * Connection settings with defaults: empty address, port 443, and a limit of 8.
 */
using System;

namespace WindowsFormsApp12
{
    public class ConfigData
    {
        public string IPAddress = String.Empty;  // IPアドレス
        public uint Port = 443;
        public uint Lim = 8; // 上限個数

        public ConfigData()
        {
        }
    }
}
