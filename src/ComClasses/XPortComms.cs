using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using WorkBench.DataClasses;


namespace WorkBench.ComClasses
{
    // Connecting via Telnet examples: telnet 192.168.1.26:9999 & login admin *******
    class XPortComms
    {
        /// <summary>
        /// Selects the top-level menu key sent by ReadWriteSettings_Gen: IP '1', SERIAL '2',
        /// ROUTING '5'.
        /// </summary>
        enum SettingType
        {
            IP,
            SERIAL,
            ROUTING
        }


        #region startup bridging
        
        /// <summary>
        /// Set up the XPort to read from the device plugged into port 1, 
        /// specifically set to 2 for DDA2 Master
        /// access hosts on port 2, which will be a single master unit that we re-program the settings, either with the
        /// default settings or the settings in a file. Things like unit identifiers and IP addresses.
        /// </summary>
        public static bool SetXPortBridging()
        {
            //set to slave
            int regAdd = 8214;
            // Register 8214 gets 10 here, one of the values listed below. SetXPortBridging and
            // RemoveXPortBridging both write this register.
            int numReg = 1;
            ushort[] regValues = new ushort[1];
            regValues[0] = 10;

            //3=port1 is modbus master, port2 is a modbus slave, xport will forward any ports     
            //7=Port1 can be a modbus master and can access ports on Port2, Port2 does not forward any ports 
            //10=Both ports can be modbus slaves and masters. However Port2 does not forward any ports        

            bool result = TcpRtuWrap.WriteRegisterBlock(regAdd, numReg, regValues);
            // A rejected write ends the method here, so none of the later steps run.
            if (!result) return false;


            //set to modbus server
            int regAdd2 = 8206;
            int numReg2 = 1;
            ushort[] regValues2 = new ushort[1];
            regValues2[0] = 2;
            // Only reached after the 8214 write succeeded. RemoveXPortBridging writes 6 to this
            // same register.
            bool result2 = TcpRtuWrap.WriteRegisterBlock(regAdd2, numReg2, regValues2);
            if (!result2) return false;


            //Reset into configuration           
            RTUfunctions.returnOnExc = true;
            // returnOnExc is raised only around this call because the reset gives no reply. It is
            // lowered straight after, so later calls behave as before.
            TcpRtuWrap.WriteTextRegisters("RESET", 16558); //Use special function to not receive anything back because there is no response                     
            RTUfunctions.returnOnExc = false;


            //pause and give possibly enough time for the XPort to reboot.
            System.Threading.Thread.Sleep(2000);

            //set back to false for the proxy and the server

            int regAdd3 = 8216;
            int numReg3 = 1;
            ushort[] regValues3 = new ushort[1];
            // The result of this write is not checked, so the method goes on to the prompt wait
            // either way.
            regValues3[0] = 8;
            TcpRtuWrap.WriteRegisterBlock(regAdd3, numReg3, regValues3);
            
            RTUfunctions.WriteRawASCII("xxx"); //to get the password prompt if  there is one. Just send random

            //connected to the xport password prompt
            int errorCnt = 0;
            // At most 20 reads. It returns true at the first byte equal to 42. It returns false
            // after more than 10 failed reads, or once all 20 reads pass without that byte.
            // Example: 11 failures among the reads end the wait at the 11th.
            for (int i = 0; i < 20; i++)
            {
                try
                {
                    int charByte = RTUfunctions.sp.ReadByte();
                    char ch = (char)charByte;


                    if (charByte == 42)
                    {
                        // The same filler is sent a second time before reporting success.
                        RTUfunctions.WriteRawASCII("xxx"); //to get the password prompt if  there is one. Just send random
                        return true;
                    }
                }
                catch
                {
                    errorCnt++;
                }

                if (errorCnt > 10)
                    return false;
            }
            return false;
        }
        #endregion


        /// <summary>
        /// Sends the serial break sequence and sets the XPort back to Modbus slave mode.
        /// </summary>
        /// <returns></returns>
        public static bool RemoveXPortBridging(bool port1IsMaster)
        {
            RTUfunctions.WriteRawASCII(new byte[] { 16, (byte)4 });  //ctrl+D to get RTU config somehow.
            //0x1006 is the command for serial break connection

            System.Threading.Thread.Sleep(2000); //give time for xport to reset            

            //set back to slave
            int val = (port1IsMaster) ? 7 : 1; //for global of out and local serial port 'master/slave'
            // Runs only after the two-second wait. val is 7 when port1IsMaster, otherwise 1, and
            // goes into register 8214, the register SetXPortBridging sets to 10.
            int regAdd = 8214;
            int numReg = 1;
            ushort[] regValues = new ushort[1];
            regValues[0] = (ushort)val; //3=port1 is modbus master, port2 is a modbus slave, xport will forward any ports     //7=Port1 can be a modbus master and can access ports on Port2, Port2 does not forward any ports 
            bool result = TcpRtuWrap.WriteRegisterBlock(regAdd, numReg, regValues);
            if (!result) return false;

            
            //set back to modbus slave
            int regAdd1 = 8206;
            int numReg1 = 1;
            ushort[] regValues1 = new ushort[1];
            // Register 8206 gets 6 here where SetXPortBridging wrote 2. The mode write above must
            // succeed first.
            regValues1[0] = 6;
            bool result1 = TcpRtuWrap.WriteRegisterBlock(regAdd1, numReg1, regValues1);                
            if (!result1) return false;

            return true;
        }

        #region return to raw data from RTU Server
        #region pre-config stuff -> Connect

        /// <summary>
        /// This will send an enter command so X Port returns the config state.
        /// </summary>
        /// <returns></returns>
        public static bool Connect()
        {           
            // Bytes are gathered until the port goes quiet, and each read timeout triggers the
            // checks below. errorCnt counts consecutive timeouts and is reset by any received
            // data.
            int errorCnt = 0;
            string sResponse = "";
            while (true)
            {
                try
                {
                    int charByte = RTUfunctions.sp.ReadByte();
                    string rest = RTUfunctions.sp.ReadExisting();
                    char ch = (char)charByte;
                    sResponse += ch + rest;
                    errorCnt = 0;
                }
                catch
                {
                    errorCnt++;
                    if (sResponse.Contains("Press Enter to go into Setup Mode"))
                    {
                        // Buffers and gathered text are cleared before Enter, so the banner check
                        // only matches output that arrives after the Enter.
                        RTUfunctions.sp.DiscardInBuffer();
                        RTUfunctions.sp.DiscardOutBuffer();
                        errorCnt = 0;
                        sResponse = "";
                        SendEnter_RTU();
                    }

                    if (sResponse.Contains("Modbus/TCP to RTU Bridge Setup"))
                    {
                        return true;
                    }
                }
                // Eleven quiet timeouts in a row without the banner end the wait with false.
                if (errorCnt > 10) break;
            }
            return false;        
        }
        #endregion


        /// <summary>
        /// Get all data from RTU.
        /// </summary>
        /// <param name="xportData"></param>
        /// <param name="readRoutingTable"></param>
        public static void ReadRTU( ref XPortDataClass xportData, bool readRoutingTable )
        {
            // Stale bytes are dropped first so leftover menu text cannot satisfy the banner check
            // in ReadWriteSettings_Gen. The SERIAL read must come before the routing read because
            // it sets xportData.isMaster, which decides whether routing is read.
            RTUfunctions.sp.DiscardInBuffer();
            RTUfunctions.sp.DiscardOutBuffer();

            //read IP settings
            ReadWriteSettings_Gen( true, SettingType.IP, null, ref xportData );
            //read serial settings (isMaster)
            ReadWriteSettings_Gen( true, SettingType.SERIAL, null, ref xportData );
            //read routing table (always if set as Master)
            if( readRoutingTable && xportData.isMaster ) ReadWriteSettings_Gen( true, SettingType.ROUTING, null, ref xportData );

            //exit
            RTUfunctions.WriteRawASCII( new byte[] { 0x51 } );
            // Whatever the module prints while leaving the menu is drained, so the next exchange
            // starts empty.
            System.Threading.Thread.Sleep( 500 ); //let it exit out
            string sResponse = RTUfunctions.sp.ReadExisting();
        }

        /// <summary>
        /// Write all data to RTU.
        /// </summary>
        /// <param name="xportData"></param>
        /// <param name="writeRoutingTable"></param>
        /// <returns></returns>
        public static bool Write_RTU( XPortDataClass xportData, bool writeRoutingTable )
        {
            //write IP settings
            if( !WriteIPSettings_RTU( xportData.ipState, xportData.ipAdd, xportData.defaultGateway, xportData.subnetmask, xportData ) ) return false;
            //write serial settings (isMaster)
            if( !WriteModeSettings_RTU( xportData.isMaster, xportData ) ) return false;

            //write routing table (always if set as Master)
            if( writeRoutingTable && xportData.isMaster )
            {
                // Like the IP and mode steps, a failure here returns false before the exit key
                // below is sent.
                if( !WriteRoutingTable_RTU( xportData.slaveIP, xportData ) ) return false;
            }

            //exit
            RTUfunctions.WriteRawASCII( new byte[] { 0x53 } );
            // Waits, then drains the module's reply to the exit key.
            System.Threading.Thread.Sleep( 500 ); //let it exit out
            string sResponse = RTUfunctions.sp.ReadExisting();

            return true;
        }

        public static bool SetToModbusSlave()
        {
            // Passing null for xportData is accepted because the write path of
            // ReadWriteSettings_Gen never touches it.
            if( !WriteModeSettings_RTU( false, null ) ) return false;

            RTUfunctions.WriteRawASCII( new byte[] { 0x53 } );
            System.Threading.Thread.Sleep( 500 ); //let it exit out
            string sResponse = RTUfunctions.sp.ReadExisting();

            return true;
        }

        #region RTU config functions

        private static bool WriteIPSettings_RTU( IPState ipState, string ipAdd, string defaultGateway, string subnetMask, XPortDataClass xportData )
        {
            //format config string
            List<char[]> listchWrite = new List<char[]>();
            // Entries must follow the module's prompt order exactly, since ReadWriteSettings_Gen
            // sends one entry each time the port goes quiet. DYNAMIC enters 0 for each of four
            // octets and answers N to the next two questions.
            if( ipState == IPState.DYNAMIC )
            {
                listchWrite.Add( new char[] { '0', '\r' } );
                listchWrite.Add( new char[] { '0', '\r' } );
                listchWrite.Add( new char[] { '0', '\r' } );
                listchWrite.Add( new char[] { '0', '\r' } );
                listchWrite.Add( new char[] { 'N' } );
                listchWrite.Add( new char[] { 'N' } );
            }
            else
            {
                // Static order: IP octets, Y, gateway octets, Y, netmask octets.
                FormatIPForRTUEntry( ipAdd, ref listchWrite );
                listchWrite.Add( new char[] { 'Y' } );

                FormatIPForRTUEntry( defaultGateway, ref listchWrite );
                listchWrite.Add( new char[] { 'Y' } );
                FormatIPForRTUEntry( subnetMask, ref listchWrite );
            }
            //no to edit TP5150          
            listchWrite.Add( new char[] { 'N' } );
            
            //read/write
            return ReadWriteSettings_Gen( false, SettingType.IP, listchWrite, ref xportData );
        }

        private static bool WriteModeSettings_RTU( bool isMaster, XPortDataClass xportData )
        {
            //format config string
            List<char[]> listchWrite = new List<char[]>();
            // The digit matches ProcessReadResponse_Serial, which reads '(2)' on the Attached
            // Device line as master. The three bare Enters accept the next three prompts
            // unchanged.
            if( isMaster ) listchWrite.Add( new char[] { '2', '\r' } );
            else listchWrite.Add( new char[] { '1', '\r' } );

            listchWrite.Add( new char[] { '\r' } );
            listchWrite.Add( new char[] { '\r' } );
            listchWrite.Add( new char[] { '\r' } );
            
            //read/write
            return ReadWriteSettings_Gen( false, SettingType.SERIAL, listchWrite, ref xportData );
        }

        private static bool WriteRoutingTable_RTU( string slaveIP, XPortDataClass xportData )
        {
            //format config string
            List<char[]> listchWrite = new List<char[]>{ new char[] { '\r' } };
            // Sequence: Enter, Enter, 'A', "1\r", "1\r", slave IP octets, 'E'. While one of the
            // first three entries is still pending, ReadWriteSettings_Gen may delete an existing
            // entry 1.
            listchWrite.Add( new char[] { '\r' } );
            listchWrite.Add( new char[] { 'A' } );
            //1 - address ip address used
            listchWrite.Add( new char[] { '1', '\r' } );
            listchWrite.Add( new char[] { '1', '\r' } );

            FormatIPForRTUEntry( slaveIP, ref listchWrite );
            listchWrite.Add( new char[] { 'E' } );

            //read/write
            return ReadWriteSettings_Gen( false, SettingType.ROUTING, listchWrite, ref xportData );
        }
        #endregion

        #region shared RTU config functions
        private static void FormatIPForRTUEntry( string ip, ref List<char[]> listchWrite )
        {
            string[] sS = ip.Split( '.' );
            for( int i = 0; i < sS.Length; i++ )
            {
                char[] entry = new char[ sS[ i ].Length + 1 ];
                for( int j = 0; j < sS[ i ].Length; j++ ) entry[ j ] = sS[ i ][ j ];
                entry[ entry.Length - 1 ] = '\r'; //this needs to be an enter at the end
                listchWrite.Add( entry );
            }
        }

        private static bool ReadWriteSettings_Gen( bool isRead, SettingType settType, List<char[]> listchWrite, ref XPortDataClass xportData )
        {
            // Drives one submenu of the setup screen. Nothing is sent while the module is still
            // printing; every action below happens only after a read times out.
            int cntWrite = 0;
            bool firstEnter = false;
            bool thirdMenuItem = false;

            // The menu key is sent as the character's byte value. Any other setting type falls
            // back to '1'.
            char settingEntry = '1';
            if( settType == SettingType.IP ) settingEntry = '1';
            else if( settType == SettingType.SERIAL ) settingEntry = '2';
            else if( settType == SettingType.ROUTING ) settingEntry = '5';

            //enter in the command to get to the IP settings
            RTUfunctions.WriteRawASCII( new byte[] { (byte)settingEntry } );
            System.Threading.Thread.Sleep( 500 ); //give time to do something            

            int errCnt = 0;
            string response = "";
            while( true )
            {
                try
                {
                    char ch = (char)RTUfunctions.sp.ReadByte();
                    string rest = RTUfunctions.sp.ReadExisting();
                    response += ch + rest;

                    errCnt = 0;
                    // Clearing firstEnter on every received chunk lets a read send one Enter per
                    // quiet spell that follows new output.
                    firstEnter = false;
                }
                catch( Exception )
                {
                    errCnt++;

                    //This is a special case if you have not change the config port in a while, it will warn you first
                    if( response.Contains( "Change telnet config password" ) )
                    {                        
                        // The extra second lets the password warning finish before the banner
                        // check.
                        System.Threading.Thread.Sleep( 1000 ); //give time to do something

                    }
                    // The banner is matched against all text gathered since the menu key, or since
                    // the routing step cleared it. On read the gathered lines are parsed. On write
                    // the banner alone means success.
                    if( response.Contains( "Modbus/TCP to RTU Bridge Setup" ) )
                    {                        
                        //this does nothing for the write.
                        if( isRead )
                        {
                            string[] lines = response.Split( '\n' );
                            //read processing of read across different menu data
                            if( settType == SettingType.IP ) return ProcessReadResponse_IP( lines, ref xportData );
                            else if( settType == SettingType.SERIAL ) return ProcessReadResponse_Serial( lines, ref xportData );
                            else if( settType == SettingType.ROUTING ) return ProcessReadResponse_Routing( lines, ref xportData );                            
                        }

                        return true;
                    }

                    //send enter
                    if( isRead )
                    {
                        if( !firstEnter )
                        {
                            SendEnter_RTU(); //do not authenticate, just get serial data back
                            firstEnter = true;
                        }
                    }
                    //write entry
                    else
                    {
                        // Once every entry is sent, further quiet spells only count toward the
                        // timeout limit until the banner appears.
                        if( cntWrite < listchWrite.Count )
                        {
                            
                            //! .. this is a special case for writing to the routing table. You need to wait for a little bit 
                            //   until the menu changes and there are some kind of inputs, otherwise it will not save it.                            
                            if( !isRead && !thirdMenuItem && settType == SettingType.ROUTING )
                            {
                                string[] lines = response.Split( '\n' );
                                for( int i = 0; i < lines.Length; i++ )
                                {
                                    //send delete command to clear the existing entry
                                    if( lines[ i ].Contains( "1):" ) && cntWrite < 3 )
                                    {
                                        RTUfunctions.WriteRawASCII(new byte[]{68}); //D
                                        //now we wait until the menu changes for the third step which says "Enter New Destination (1)"
                                        while( true )
                                        {
                                            // This inner wait ends on the second timeout. The
                                            // first quiet spell sends byte 49 and sets
                                            // thirdMenuItem, and the second breaks out. Only
                                            // TimeoutException is caught here, so other read
                                            // errors leave the method.
                                            try
                                            {
                                                char ch = (char)RTUfunctions.sp.ReadByte();
                                                string rest = RTUfunctions.sp.ReadExisting();                                                
                                            }
                                            catch( TimeoutException )
                                            {
                                                if( thirdMenuItem ) break;
                                                RTUfunctions.WriteRawASCII( new byte[] { 49 } );
                                                thirdMenuItem = true;
                                            }                                            
                                        }

                                        
                                        // Text before the delete is dropped, so the banner check
                                        // only sees output from here on. The pending entry is
                                        // still written in this same pass.
                                        response = ""; //rewrite it so no info
                                        break;
                                    }
                                }
                            }

                            //write to comm port
                            byte[] byWrite = new byte[ listchWrite[ cntWrite ].Length ];
                            // Chars are narrowed to single bytes, so entries are expected to be
                            // ASCII.
                            for( int i = 0; i < listchWrite[ cntWrite ].Length; i++ ) byWrite[ i ] = (byte)listchWrite[ cntWrite ][ i ];
                            RTUfunctions.WriteRawASCII( byWrite );
                            cntWrite++;
                        }
                    }
                }

                // More than 10 consecutive timeouts without the banner returns false. Any received
                // data resets the count.
                if( errCnt > 10 )
                {
                    return false;
                }
            }
        }
        #endregion

        #region processing read response
        private static bool ProcessReadResponse_IP( string[] response, ref XPortDataClass xportData )
        {
            try
            {
                for( int i = 0; i < response.Length; i++ )
                {
                    string line = response[ i ];

                    //IP address
                    if( line.Contains( "IP Address" ) && ( line.Substring( 0, 10 ) == "IP Address" ) )
                    {
                        // Contains is tested first, so Substring(0, 10) never runs on a line
                        // shorter than ten characters. The prefix test keeps "Gateway IP Address"
                        // lines out of this branch.
                        string sIP = GetIPFromLine_RTU( line );

                        // An all-zero address in either display width means DYNAMIC, and ipAdd is
                        // then left unchanged.
                        if( sIP == "0.0.0.0" || sIP == "000.000.000.000" )
                        {
                            xportData.ipState = IPState.DYNAMIC;
                        }
                        else
                        {
                            xportData.ipState = IPState.STATIC;
                            xportData.ipAdd = sIP;
                        }
                    }

                    //default gateway
                    else if( line.Contains( "Gateway IP Address :" ) )
                    {
                        xportData.defaultGateway = GetIPFromLine_RTU( line );
                    }

                    //subnet mask
                    else if( line.Contains( "Set Netmask" ) )
                    {
                        //in this case it is displayed on the next line -- ugh
                        string line1 = response[ i + 1 ];
                        // The netmask value sits on the line after its label. If the label is the
                        // last line, the index is out of range and the method returns false.
                        xportData.subnetmask = GetIPFromLine_RTU( line1 );
                    }
                }

                return true;
            }
            catch( Exception )
            {
                // Fields assigned before the exception keep their new values.
                return false;
            }            
        }

        private static bool ProcessReadResponse_Serial( string[] response, ref XPortDataClass xportData )
        {
            try
            {
                //find the line            
                for( int i = 0; i < response.Length; i++ )
                {
                    string line = response[ i ];

                    if( line.Contains( "Attached Device" ) )
                    {
                        // Only the first "Attached Device" line is used. If none is found,
                        // isMaster keeps its previous value.
                        xportData.isMaster = line.Contains( "(2)" );
                        break;
                    }
                }
                return true;
            }
            catch( Exception )
            {
                return false;
            }            
        }

        private static bool ProcessReadResponse_Routing( string[] response, ref XPortDataClass xportData )
        {
            try
            {
                //find the line            
                for( int i = 0; i < response.Length; i++ )
                {
                    string line = response[ i ];

                    //001-001: AC 10 1F 13 on 1
                    if( line.Contains( "001-001:" ) )
                    {
                        //split it up from a : character                    
                        string[] sS = line.Split( ':' );
                        // Only the text after the last ':' is used, and only when the line has at
                        // least two colons; otherwise slaveIP is left unchanged.
                        if( sS.Length > 2 )
                        {
                            string tLine = sS[sS.Length-1].Trim();
                            //split again to find the ip
                            string[] sS2 = tLine.Split( '.' );

                            //put it back together, but in decimal
                            tLine = "";
                            for( int j = 0; j < sS2.Length; j++ )
                            {
                                //convert to int
                                int cnvrtInt = int.Parse( sS2[ j ] );
                                tLine += cnvrtInt.ToString();
                                if( j != ( sS2.Length - 1 ) ) tLine += ".";
                            }
                            xportData.slaveIP = tLine;
                        }
                        // Only the first "001-001:" line is examined.
                        break;
                    }
                }
                return true;
            }
            catch( Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Pulls an IP address from a line that contains the IP address, in semi or exact format.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static string GetIPFromLine_RTU( string line )
        {
            string rtStr = "";
            try
            {
                // Each number is expected inside parentheses. Example: "IP Address : (192) (168)
                // (001) (026)" gives 192.168.1.26. Text before the first '(' is ignored. A line
                // with no '(' gives an empty string, and so does non-integer text before a ')'.
                string[] sS = line.Split( new char[] { '(' } );
                for( int i = 0; i < sS.Length; i++ )
                {
                    if( i != 0 )
                    {
                        string[] sS1 = sS[ i ].Split( new char[] { ')' } );
                        int getInt = int.Parse( sS1[ 0 ] );
                        rtStr += getInt.ToString();
                        if( i != ( sS.Length - 1 ) ) rtStr += ".";
                    }
                }

                return rtStr.Trim();

            }
            catch
            {
                return "";
            }
        }

        #endregion


        private static void SendEnter_RTU()
        {
            RTUfunctions.WriteRawASCII( new byte[] { 0x0d } );
        }

        #endregion //return to raw state

        #region telnet configuration functions -> no longer used
        public void Read_Telnet()
        {
        }

        public void Write_Telnet()
        {
        }

        private void WriteIPSettings( TelnetConnection tc, IPState ipState, string ipAdd, string defaultGateway, string subnetmask )
        {
            // Each address needs at least four dot-separated pieces; only the first four are sent.
            string[] eachIPPos = ipAdd.Split( '.' );
            string[] eachIPGatePos = defaultGateway.Split( '.' );
            string[] eachIPMaskPos = subnetmask.Split( '.' );
            //send enter            
            tc.Write( "1" );

            if( ipState == IPState.DYNAMIC )
            {
                //enter y to go into ip address settings
                //1 - IP address
                tc.Write( "0" );
                tc.SendEnter();
                tc.Write( "0" );
                tc.SendEnter();
                tc.Write( "0" );
                tc.SendEnter();
                tc.Write( "0" );
                tc.SendEnter();

                //no to smth
                tc.Write( "N" );
                //no to subnet mask
                tc.Write( "N" );
            }
            else
            {
                tc.Write( eachIPPos[ 0 ] );
                tc.SendEnter();
                tc.Write( eachIPPos[ 1 ] );
                tc.SendEnter();
                tc.Write( eachIPPos[ 2 ] );
                tc.SendEnter();
                tc.Write( eachIPPos[ 3 ] );
                tc.SendEnter();

                //yes to edit default gateway
                tc.Write( "Y" );
                tc.Write( eachIPGatePos[ 0 ] );
                tc.SendEnter();
                tc.Write( eachIPGatePos[ 1 ] );
                tc.SendEnter();
                tc.Write( eachIPGatePos[ 2 ] );
                tc.SendEnter();
                tc.Write( eachIPGatePos[ 3 ] );
                tc.SendEnter();

                //yes to edit subnetmask
                tc.Write( "Y" );
                tc.Write( eachIPMaskPos[ 0 ] );
                tc.SendEnter();
                tc.Write( eachIPMaskPos[ 1 ] );
                tc.SendEnter();
                tc.Write( eachIPMaskPos[ 2 ] );
                tc.SendEnter();
                tc.Write( eachIPMaskPos[ 3 ] );
                tc.SendEnter();
            }
            

            //no to smth
            tc.Write( "N" );
        }

        private void WriteModeSettings( TelnetConnection tc, bool isMaster )
        {
            //wait a little bit for it to get there
            tc.Write( "2" );

            if( isMaster ) tc.Write( "2" );
            else tc.Write( "1" );

            //all are input terminal, modbus-rtu-auto, egg-response-timeout
            tc.SendEnter();
            tc.SendEnter();
            tc.SendEnter();
            tc.SendEnter();
        }

        private void WriteRoutingTable( TelnetConnection tc, string slaveIP )
        {
            tc.Write( "5" );            
            //network settings
            tc.SendEnter();

            //routing settings
            tc.SendEnter();

            // The screen is read once. An existing entry 1 is deleted before the new one is added.
            string screen = tc.Read();
            string[] screenLines = screen.Split( '\n' );
            for( int i = 0; i < screenLines.Length; i++ )
            {
                if( screenLines[ i ].Contains( "1):" ) )
                {
                    //it may contain an entry at 001-001, if so we will clear it before updating
                    tc.Write( "D" );
                    tc.Write( "1" );
                    break;
                }
            }

            //add address for routing
            tc.Write( "A" );
            tc.Write( "2" );
            tc.SendEnter();

            //setting the radio buttons
            //ip address is used for routing           
            tc.Write( "2" );
            tc.SendEnter();

            //slave IP address            
            string[] eachIPSlaves = slaveIP.Split( '.' );
            tc.Write( eachIPSlaves[ 0 ] );
            tc.SendEnter();
            tc.Write( eachIPSlaves[ 1 ] );
            tc.SendEnter();
            tc.Write( eachIPSlaves[ 2 ] );
            tc.SendEnter();
            tc.Write( eachIPSlaves[ 3 ] );
            tc.SendEnter();

            //go back a step           
            tc.Write( "E" );

        }

        private void ClearRoutingTable( TelnetConnection tc )
        {
            tc.Write( "5" );
            //network settings
            tc.SendEnter();

            //routing settings
            tc.SendEnter();

            // Same check as WriteRoutingTable, but no new entry is added afterwards.
            string screen = tc.Read();
            string[] screenLines = screen.Split( '\n' );
            for( int i = 0; i < screenLines.Length; i++ )
            {
                if( screenLines[ i ].Contains( "1):" ) )
                {
                    //it may contain an entry at 001-001, if so we will clear it before updating
                    tc.Write( "D" );
                    tc.Write( "1" );
                    break;
                }
            }

            //go back a step           
            tc.Write( "E" ); //go back to modbus tcp to rtu
        }
        #endregion

        #region Shared processing functions

        /// <summary>
        /// Pulls an IP address from a line that contains the IP address, in semi or exact format.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static string GetIPFromLine( string line )
        {
            string rtStr = "";
            string[] sS = line.Split( '.' );
            for( int i = 0; i < ( sS.Length - 3 ); i++ )
            {
                int chVal;
                bool success = int.TryParse( sS[ i ], out chVal );
                if( success )
                {
                    rtStr = sS[ i ] + "." + sS[ i + 1 ] + "." + sS[ i + 2 ] + "." + sS[ i + 3 ];
                    break;
                }
            }

            return rtStr.Trim();
        }

        #endregion
    }

}
