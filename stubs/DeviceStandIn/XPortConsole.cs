// Part of the device stand-in (not a device): the XPort setup console that the program's
// src/ComClasses/XPortComms.cs drives over the serial line after putting the device into
// bridging mode. The text carries exactly what that code looks for; settings saved with 'S'
// show on the next read.
using System;
using System.Collections.Generic;
using System.Text;

namespace DeviceStandIn
{
    /// <summary>
    /// Fed one byte at a time; returns the text to send back. Submenus are iterators: each step
    /// yields a prompt and then waits for one entry, a line (digits + CR) or a single key.
    /// Every answer to an entry is at least two characters: under Mono the program's
    /// ReadByte + ReadExisting pair loses a lone character (ReadExisting on an empty line waits
    /// for the read timeout and throws).
    /// </summary>
    class XPortConsole
    {
        class Settings
        {
            public int[] ip = { 192, 168, 1, 26 };
            public int[] gateway = { 192, 168, 1, 1 };
            public int[] netmask = { 255, 255, 255, 0 };
            public bool master = true;
            public int[] route = { 172, 16, 31, 19 };   // null = no routing entry

            public Settings Copy()
            {
                Settings copy = (Settings)MemberwiseClone();
                copy.ip = (int[])ip.Clone();
                copy.gateway = (int[])gateway.Clone();
                copy.netmask = (int[])netmask.Clone();
                copy.route = route == null ? null : (int[])route.Clone();
                return copy;
            }
        }

        enum State { Greeting, Menu, Submenu, Done }

        const string Banner = "Modbus/TCP to RTU Bridge Setup";

        Settings saved = new Settings();
        Settings edit;
        State state = State.Done;
        IEnumerator<string> submenu;
        bool wantLine;
        string line = "";
        string entry;
        char key;

        /// <summary>
        /// The XPort has just been reset into setup: the '*' comes first, then the Enter prompt.
        /// </summary>
        public string Begin()
        {
            state = State.Greeting;
            return "*** XPort setup console (device stand-in) ***\r\n\r\nPress Enter to go into Setup Mode\r\n";
        }

        public string Feed(byte b)
        {
            char c = (char)b;
            switch (state)
            {
                case State.Greeting:
                    if (c != '\r')
                        return "";
                    edit = saved.Copy();
                    state = State.Menu;
                    return Menu();

                case State.Menu:
                    if (c == '1' || c == '2' || c == '5')
                    {
                        submenu = (c == '1' ? IpMenu() : c == '2' ? SerialMenu() : RoutingMenu()).GetEnumerator();
                        state = State.Submenu;
                        return c + "\r\n" + Step();
                    }
                    if (c == 'Q' || c == 'q')
                    {
                        state = State.Done;
                        return "Q\r\nExiting without save!\r\n";
                    }
                    if (c == 'S' || c == 's')
                    {
                        saved = edit;
                        state = State.Done;
                        return "S\r\nParameters stored ...\r\n";
                    }
                    return c == '\r' ? Menu() : "";

                case State.Submenu:
                    if (wantLine)
                    {
                        if (c >= '0' && c <= '9')
                            line += c;
                        if (c != '\r')
                            return "";
                        entry = line;
                        line = "";
                    }
                    else
                    {
                        key = char.ToUpperInvariant(c);
                    }
                    return Step();
            }
            return "";
        }

        /// <summary>
        /// Runs the submenu to its next prompt; at its end the main menu is shown again.
        /// </summary>
        string Step()
        {
            if (submenu.MoveNext())
                return submenu.Current;
            state = State.Menu;
            return "\r\n" + Menu();
        }

        static string Menu()
        {
            return "\r\n*** " + Banner + " ***\r\n" +
                "Change Setup:\r\n" +
                "  1 Network/IP Settings\r\n" +
                "  2 Serial & Mode Settings\r\n" +
                "  3 Modem Control Settings\r\n" +
                "  4 Advanced Modbus Protocol Settings\r\n" +
                "  5 Routing Table\r\n" +
                "D)efault settings, S)ave, Q)uit without save\r\n" +
                "Select Command or parameter set (1..5) to change: ";
        }

        IEnumerable<string> IpMenu()
        {
            foreach (string s in Address("IP Address : ", edit.ip))
                yield return s;

            foreach (string s in Question("Set Gateway IP Address", !IsZero(edit.gateway)))
                yield return s;
            if (key == 'Y')
            {
                foreach (string s in Address("Gateway IP Address : ", edit.gateway))
                    yield return s;
            }
            else
            {
                edit.gateway = new int[4];
            }

            foreach (string s in Question("Set Netmask (N for default)", !IsZero(edit.netmask)))
                yield return s;
            if (key == 'Y')
            {
                foreach (string s in Address("Netmask : ", edit.netmask))
                    yield return s;
            }
            else
            {
                edit.netmask = new int[4];
            }

            foreach (string s in Question("Change telnet config password", false))
                yield return s;
        }

        IEnumerable<string> SerialMenu()
        {
            wantLine = true;
            yield return "\r\nAttached Device (1=Slave 2=Master) (" + (edit.master ? 2 : 1) + ") ? ";
            if (entry == "1" || entry == "2")
                edit.master = entry == "2";
            yield return "\r\nSerial Protocol (1=Modbus/RTU 2=Modbus/ASCII) (1) ? ";
            yield return "\r\nCharacter Timeout (10 msec) ? ";
            yield return "\r\nMessage Timeout (1000 msec) ? ";
        }

        IEnumerable<string> RoutingMenu()
        {
            wantLine = false;
            yield return "\r\nNetwork settings, press Enter ? ";
            yield return "\r\nRouting settings, press Enter ? ";
            while (true)
            {
                wantLine = false;
                yield return "\r\n" + RoutingTable() + "D)elete A)dd E)xit ? ";
                if (key == 'D')
                {
                    yield return "D\r\nDelete entry ? ";
                    if (key == '1')
                        edit.route = null;
                }
                else if (key == 'A')
                {
                    wantLine = true;
                    yield return "A\r\nSlave address from ? ";
                    yield return "\r\nSlave address to ? ";
                    int[] route = new int[4];
                    foreach (string s in Address("Slave IP Address : ", route))
                        yield return s;
                    edit.route = route;
                }
                else if (key == 'E' || key == '\r')
                {
                    yield break;
                }
            }
        }

        string RoutingTable()
        {
            if (edit.route == null)
                return "Routing table is empty\r\n";
            return "  1): 001-001: " + string.Format("{0:000}.{1:000}.{2:000}.{3:000}", edit.route[0], edit.route[1], edit.route[2], edit.route[3]) + "\r\n";
        }

        /// <summary>
        /// One line showing the address, then one entry per octet (an empty entry keeps it); each
        /// octet entry is answered with the octet's value and a dot.
        /// </summary>
        IEnumerable<string> Address(string label, int[] octets)
        {
            wantLine = true;
            StringBuilder prompt = new StringBuilder("\r\n" + label);
            foreach (int octet in octets)
                prompt.Append("(" + octet.ToString("000") + ") ");
            yield return prompt.ToString();
            for (int i = 0; i < 4; i++)
            {
                int value;
                if (int.TryParse(entry, out value) && value <= 255)
                    octets[i] = value;
                if (i < 3)
                    yield return octets[i] + ".";
            }
        }

        /// <summary>
        /// A Y/N question; Enter takes the default. Afterwards key is 'Y' or 'N'.
        /// </summary>
        IEnumerable<string> Question(string text, bool yes)
        {
            wantLine = false;
            string prompt = "\r\n" + text + " (" + (yes ? "Y" : "N") + ") ? ";
            yield return prompt;
            while (key != 'Y' && key != 'N' && key != '\r')
                yield return "";
            if (key == '\r')
                key = yes ? 'Y' : 'N';
        }

        static bool IsZero(int[] octets)
        {
            return Array.TrueForAll(octets, x => x == 0);
        }
    }
}
