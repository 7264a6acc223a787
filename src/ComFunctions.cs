/*
 * Reads and writes device registers through the TcpRtuWrap calls to set up serial ports and
 * bridging, identify the meter type, and read or calibrate single input modules. Per-module access
 * follows one pattern: the module number is written to register 8223, and then fixed register
 * addresses are read or written whichever module is selected. Reads are turned into DataTables
 * whose Register column shows the protocol address plus 36929, with names and descriptions taken
 * from the static description arrays at the end of the class. Most methods report failure with a
 * false return, a null table or an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Management;
using System.Windows.Forms;
using Modbus;
using Modbus.Device;
using WorkBench.ComClasses;

namespace WorkBench
{
    /// <summary>
    /// Stateless helpers. Every method is static, and the only shared data is the five read-only
    /// description arrays that PopulateRegisterTable pairs with register values by index.
    /// </summary>
    class ComFunctions
    {
        /// <summary>
        /// Writes one settings value for a serial port. The register is 8205 plus the port number,
        /// so port 1 maps to 8206 and port 2 to 8207. These are the same registers that SetBridge
        /// and UndoBridge write directly. The byte is widened to a ushort, so the upper half of the
        /// register is always written as zero. The result is true only if the block write succeeds.
        /// </summary>
        public static bool WritePortSettings( int portNum, byte portSett )
        {
            int firstReg;
            bool cd;
            ushort[] fReg = new ushort[ 1 ];

            firstReg = 8205 + portNum;
            fReg[ 0 ] = portSett;

            cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
            if( cd == false ) { return ( false ); }
            else { return ( true ); }
        }
        /// <summary>
        /// Writes the station ID for a port at register 8209 plus the port number, so port 1 maps
        /// to 8210. The byte is widened to a full register, and the result is the success of that
        /// one write.
        /// </summary>
        public static bool WriteStationIDForPort( int portNum, byte stationID )
        {
            int firstReg;
            bool cd;
            ushort[] fReg = new ushort[ 1 ];

            firstReg = 8209 + portNum;
            fReg[ 0 ] = stationID;

            cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
            if( cd == false ) { return ( false ); }
            else { return ( true ); }
        }
        /// <summary>
        /// Sets the mode register for a port at 8213 plus the port number: 7 when setToMaster is
        /// true, otherwise 1. The same register is then read back. The result is true only when
        /// both the write and the read call succeed. The value that is read back is not compared
        /// with the value written.
        /// </summary>
        public static bool ToggleModbusModeForPort( int portNum, bool setToMaster )
        {
            int firstReg;
            int setVal;
            bool cd;
            ushort[] fReg = new ushort[ 1 ];
            ushort[] readReg = null;

            // Port 1 maps to 8214 and port 2 to 8215. SetBridge writes 10 to these same registers,
            // and UndoBridge later passes them back through this method with setToMaster true,
            // which writes 7.
            firstReg = 8213 + portNum;

            if( setToMaster == true ) { setVal = 7; }
            else { setVal = 1; }

            fReg[ 0 ] = ( ushort )setVal;

            cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
            if( cd == false ) { return ( false ); }
            else
            {
                cd = TcpRtuWrap.ReadRegisterBlock( ref readReg, firstReg, 1 );
                if( cd == false ) { return ( false ); }
                else { return ( true ); }
            }
        }
        /// <summary>
        /// Writes three registers in a fixed order for one of two bridge set-ups. Each write is
        /// checked, and the method returns false at the first failure. Any earlier writes stay on
        /// the device, because nothing is rolled back. UndoBridge with the same isRTU value undoes
        /// the mode change made here.
        /// </summary>
        public static bool SetBridge( bool isRTU )
        {
            int firstReg;
            ushort[] fReg = new ushort[ 1 ];
            bool cd;

            // RTU branch: port 2's mode register (8213+2=8215) gets 10, port 2's settings register
            // (8205+2=8207) gets 6, and register 8216 gets 9.
            if( isRTU == true )
            {
                firstReg = 8215; fReg[ 0 ] = 10;
                cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
                if( cd == false ) { return ( false ); }

                firstReg = 8207; fReg[ 0 ] = 6;
                cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
                if( cd == false ) { return ( false ); }

                firstReg = 8216; fReg[ 0 ] = 9;
                cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
                if( cd == false ) { return ( false ); }
            }
            else
            {
                // Other branch: it works on port 1 instead. Mode register 8214 gets 10, settings
                // register 8206 gets 6, and register 8216 gets 8.
                firstReg = 8214; fReg[ 0 ] = 10;
                cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
                if( cd == false ) { return ( false ); }

                firstReg = 8206; fReg[ 0 ] = 6;
                cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
                if( cd == false ) { return ( false ); }

                firstReg = 8216; fReg[ 0 ] = 8;
                cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
                if( cd == false ) { return ( false ); }
            }

            return ( true );
        }
        /// <summary>
        /// Reverses SetBridge for the same isRTU value. It sends two raw bytes through
        /// RTUfunctions, then puts the bridged port's mode register back to master (7) through
        /// ToggleModbusModeForPort. On the non-RTU side it also rewrites port 1's settings register
        /// with 6. Register 8216, which SetBridge wrote last, is not touched here.
        /// </summary>
        public static bool UndoBridge( bool isRTU )
        {
            int firstReg;
            ushort[] fReg = new ushort[ 1 ];
            bool cd;

            // The raw two-byte write is bracketed by 50 ms pauses, so the device has time before
            // and after it and before the register traffic that follows.
            Thread.Sleep( 50 );
            RTUfunctions.WriteRawASCII( new byte[] { 0x10, 0x04 } );
            Thread.Sleep( 50 );

            // RTU mode bridged port 2 in SetBridge (register 8215), so only that port's mode is
            // restored here.
            if( isRTU == true )
            {
                cd = ToggleModbusModeForPort( 2, true );
                if( cd == false) { return ( false ); }
            }
            else
            {
                // Port 1 is restored first. Its settings register is written only if that step
                // succeeds.
                cd = ToggleModbusModeForPort( 1, true );
                if( cd == false) { return ( false); }

                firstReg = 8206; fReg[ 0 ] = 6;
                cd = TcpRtuWrap.WriteRegisterBlock( firstReg, 1, fReg );
                if( cd == false ) { return ( false ); }
            }

            return ( true );
        }
        /// <summary>
        /// Reads 32 registers from 4274 and, if that read succeeds, overwrites the first 20 of them
        /// with a fixed set of values. The values read are not used; the read only decides whether
        /// the write is attempted. Both failures return false.
        /// </summary>
        public static bool RestoreLogPointers()
        {
            ushort[] readReg = null;
            ushort[] toWrite = new ushort[ 20 ];
            bool cd;
            int i;
            int startVal;

            cd = TcpRtuWrap.ReadRegisterBlock( ref readReg, 4274, 32 );
            if( cd == false ) { return ( false ); }
            else
            {
                startVal = 17;
                // The first 16 entries are the odd numbers 17, 19, ... up to 47 (i=15 gives
                // 17+2*15=47).
                for( i = 0; i < 16; i++ ) { toWrite[ i ] = ( ushort )startVal; startVal += 2; }
                // The last four entries break the sequence and are the odd values 369 to 375.
                toWrite[ 16 ] = 369;
                toWrite[ 17 ] = 371;
                toWrite[ 18 ] = 373;
                toWrite[ 19 ] = 375;            
            }

            cd = TcpRtuWrap.WriteRegisterBlock( 4274, toWrite.Length, toWrite );
            if( cd == false ) { return ( false ); }

            return ( true );
        }
        /// <summary>
        /// Identifies the connected unit. It reads 3 text registers from 16564 and matches a
        /// prefix: "A16" means ZEN16 and "GF40" means GF40. Otherwise it reads register 2 and
        /// decodes the low four bits: 7 means P2P_OUTPUT, 8 means P2P_INPUT and 9 means
        /// P2P_REPEATER. It returns false on any failed read or unknown code, and meterType stays
        /// NULL in that case.
        /// </summary>
        public static bool GetMeterType( ref MeterType meterType )
        {
            bool cd;
            string strType = "";

            // The result is reset first, so every false return leaves meterType as NULL.
            meterType = MeterType.NULL;

            cd = TcpRtuWrap.ReadTextRegisters( 16564, 3, ref strType );
            if( cd == false ) { return ( false ); }
            else
            {
                string strType3 = "";
                string strType4 = "";
                try
                {
                    // A string no longer than the prefix is used whole. For example, "A16" stays
                    // "A16" and matches, while "A1" cannot match.
                    strType3 = ( strType.Length > 3 ) ? ( strType.Substring( 0, 3 ) ) : ( strType );
                    strType4 = ( strType.Length > 4 ) ? ( strType.Substring( 0, 4 ) ) : ( strType );
                }
                catch( Exception ie ) { }

                // The three-character check runs first, so a string beginning "A16" never reaches
                // the GF40 test.
                if( strType3 == "A16" ) { meterType = MeterType.ZEN16; }
                else if( strType4 == "GF40" ) { meterType = MeterType.GF40; }
                else
                {
                    ushort[] module_id = null;
                    cd = TcpRtuWrap.ReadRegisterBlock( ref module_id, 2, 1 );
                    if( cd == false ) { return ( false ); }

                    // Only the low nibble counts. For example, a raw value of 0x0027 gives 7 and
                    // reports P2P_OUTPUT, whatever the upper bits hold.
                    int idInt = module_id[ 0 ] & 0x000F;
                    if( idInt == 7 ) { meterType = MeterType.P2P_OUTPUT; }
                    else if( idInt == 8 ) { meterType = MeterType.P2P_INPUT; }
                    else if( idInt == 9 ) { meterType = MeterType.P2P_REPEATER; }
                    else
                    {
                        // An unknown nibble returns false even though the reads succeeded, and
                        // meterType remains NULL.
                        return ( false );
                    }
                }
                return ( true );
            }
        }
        /// <summary>
        /// Selects module IM, reads five register blocks, and builds a five-column table with one
        /// row per register. Each row holds the display number, the value, and the name,
        /// description and type from the matching description array. It returns null with anyErrors
        /// false when selecting or any read fails. It returns null with anyErrors true when an
        /// exception escapes. A row whose formatting throws gets the value "999", sets anyErrors,
        /// and the build carries on.
        /// </summary>
        public static DataTable PopulateRegisterTable( int IM, ref bool anyErrors )
        {
            // Cleared on entry. Only a caught exception sets it, so a plain read failure still
            // leaves it false.
            anyErrors = false;

            try
            {
                bool cd;
                int start8bit, start16bit, start16_2, start16_3, start_float32;
                ushort[] buff8bit = new ushort[ 14 ];
                ushort[] buff16bit = new ushort[ 2 ];
                ushort[] buff16_2 = new ushort[ 29 ];
                ushort[] buff16_3 = new ushort[ 64 ];
                ushort[] buff_float32 = new ushort[ 58 ];
                DataTable outputTable;

                // Register 8223 selects which module the following reads address. The reads are
                // chained, so a failed select skips all of them.
                cd = TcpRtuWrap.WriteSingleRegister( 8223, ( ushort )IM );

                // Display numbers are these addresses plus 36929. For example, 3136 is shown as
                // 40065 and 3200 is shown as 40129. WriteCalibToIM uses the inverse, subtracting
                // 36928 and then 1.
                start8bit = 3136;
                start16bit = 3072;
                start16_2 = 3079;
                start16_3 = 3327;
                start_float32 = 3200;

                // Each read runs only if every earlier step succeeded. The buffer lengths match
                // the counts and the description arrays: 14, 2, 29, 64, and 58 words for 29
                // floats.
                if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref buff8bit, start8bit, 14 ); }
                if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref buff16bit, start16bit, 2 ); }
                if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref buff16_2, start16_2, 29 ); }
                if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref buff16_3, start16_3, 64 ); }
                if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref buff_float32, start_float32, 58 ); }              


                // Created before the success check. On failure it is discarded and null is
                // returned.
                outputTable = new DataTable();
                outputTable.Columns.Add( "Register", typeof( string ) );
                outputTable.Columns.Add( "Value", typeof( string ) );
                outputTable.Columns.Add( "Name", typeof( string ) );
                outputTable.Columns.Add( "Desc", typeof( string ) );
                outputTable.Columns.Add( "Data Type", typeof( string ) );


                if( cd == true )
                {
                    int UIreg;
                    int i;
                    ushort ns;
                    int nSigned;

                    // Each of the 14 eight-bit registers is shown unsigned, with its row at
                    // 40065+i described by eightBitDescList[i].
                    UIreg = 40065; i = 0;
                    while( i < 14 )
                    {
                        try { outputTable.Rows.Add( UIreg.ToString(), buff8bit[i].ToString(), eightBitDescList[ i, 0 ], eightBitDescList[ i, 1 ], eightBitDescList[ i, 2 ] ); UIreg++; }
                        catch { anyErrors = true; outputTable.Rows.Add( UIreg.ToString(), "999", eightBitDescList[ i, 0 ], eightBitDescList[ i, 1 ], eightBitDescList[ i, 2 ] ); UIreg++; }
                        i++;
                    }


                    // Row 40001 is shown unsigned and row 40002 is shown signed, matching the type
                    // column in ushortOthDescList.
                    UIreg = 40001; i = 0;
                    while( i < 2 )
                    {
                        try
                        {
                             if( i == 0 ) { outputTable.Rows.Add( UIreg.ToString(), buff16bit[ i ].ToString(), ushortOthDescList[ i, 0 ], ushortOthDescList[ i, 1 ], ushortOthDescList[ i, 2 ] ); }
                            else if( i == 1 ) 
                            {
                                ns = buff16bit[i];
                                // Two's-complement conversion of the raw word. For example, 65535
                                // becomes (65536-65535)*-1 = -1, 32768 becomes -32768, and 32767
                                // stays 32767.
                                nSigned = ( ns > 32767 ) ? ( ( 65536 - ns ) * -1 ) : ( ns );
                                outputTable.Rows.Add( UIreg.ToString(), nSigned.ToString(), ushortOthDescList[ i, 0 ], ushortOthDescList[ i, 1 ], ushortOthDescList[ i, 2 ] );
                            }
                            UIreg++;
                        }
                        catch( Exception ie ) { anyErrors = true; outputTable.Rows.Add( UIreg.ToString(), "999", ushortOthDescList[ i, 0 ], ushortOthDescList[ i, 1 ], ushortOthDescList[ i, 2 ] ); UIreg++; }
                        i++;
                    }


                    // 29 registers are shown from 40008. All are signed except index 8 (40016),
                    // which ushortMoreDescList lists as the unsigned firmware version.
                    UIreg = 40008; i = 0;
                    while( i < 29 )
                    {
                        try
                        {
                            if( i == 8 ) { outputTable.Rows.Add( UIreg.ToString(), buff16_2[ i ].ToString(), ushortMoreDescList[ i, 0 ], ushortMoreDescList[ i, 1 ], ushortMoreDescList[ i, 2 ] ); }
                            else
                            {
                                ns = buff16_2[i];
                                nSigned = ( ns > 32767 ) ? ( ( 65536 - ns ) * -1 ) : ( ns );
                                outputTable.Rows.Add( UIreg.ToString(), nSigned.ToString(), ushortMoreDescList[ i, 0 ], ushortMoreDescList[ i, 1 ], ushortMoreDescList[ i, 2 ] );
                            }                                
                            UIreg++;
                        }
                        catch( Exception ie ) { anyErrors = true; outputTable.Rows.Add( UIreg.ToString(), "999", ushortMoreDescList[ i, 0 ], ushortMoreDescList[ i, 1 ], ushortMoreDescList[ i, 2 ] ); UIreg++; }
                        i++;
                    }


                    // 64 linearisation points are shown from 40256. Indexes 0-31 are inputs and
                    // 32-63 are outputs, all converted to signed the same way.
                    UIreg = 40256; i = 0;
                    while( i < 64 )
                    {
                        try
                        {
                            ns = buff16_3[i];
                            if( ns > 32767 ) { nSigned = 65536 - ns; nSigned *= -1; }
                            else nSigned = ns;

                            outputTable.Rows.Add( UIreg.ToString(), nSigned.ToString(), linTableDescList[ i, 0 ], linTableDescList[ i, 1 ], linTableDescList[ i, 2 ] ); 
                            UIreg++;
                        }
                        catch( Exception ie ) { anyErrors = true; outputTable.Rows.Add( UIreg.ToString(), "999", linTableDescList[ i, 0 ], linTableDescList[ i, 1 ], linTableDescList[ i, 2 ] ); UIreg++; }
                        i++;
                    }
                    

                    // 58 words hold 29 floats. i steps by 2, so the description row is i/2 and the
                    // display number also rises by 2 (40129, 40131, ...).
                    UIreg = 40129; i = 0;
                    while( i < 58 )
                    {
                        try
                        {
                            ushort us1, us2;
                            byte[] ushortBytes1, ushortBytes2;
                            float floatInt;
                            string strValT;

                            us1 = buff_float32[ i ];
                            us2 = buff_float32[ i + 1];

                            ushortBytes1 = BitConverter.GetBytes( us1 );
                            ushortBytes2 = BitConverter.GetBytes( us2 );
                            // The first register's bytes come first. On a little-endian host the
                            // first register therefore supplies the low 16 bits of the float. For
                            // example, words 0x0000 and 0x3F80 give 1.0.
                            floatInt = BitConverter.ToSingle( new byte[] { ushortBytes1[0], ushortBytes1[1], ushortBytes2[0], ushortBytes2[1] }, 0 );
                            strValT = floatInt.ToString( "R" );

                            // The "R" round-trip format is used so that the text parses back to
                            // the same float when written through WriteCalibToIM.
                            outputTable.Rows.Add( UIreg.ToString(), strValT, fl32DescList[ i / 2, 0 ], fl32DescList[ i / 2, 1 ], fl32DescList[ i / 2, 2 ] );
                            
                            UIreg += 2;
                        }
                        catch( Exception ie ) { anyErrors = true; outputTable.Rows.Add( UIreg.ToString(), "999", fl32DescList[ i / 2, 0 ], fl32DescList[ i / 2, 1 ], fl32DescList[ i / 2, 2 ] ); UIreg += 2; }
                        i += 2;                        
                    }

                    return ( outputTable );
                }
                else { return( null ); }
            }
            catch( Exception ie ) { anyErrors = true;  return ( null ); }                      
        }
        /// <summary>
        /// Selects module IM, then writes one word at the raw protocol address regLessOne. Callers
        /// must already have subtracted 36929 from a display number. When saveFlash is true and the
        /// write succeeded, it writes 0 to 8223 and then 1 to 0x0C4A (3146). The result is false at
        /// the first failed step, and later steps are skipped.
        /// </summary>
        public static bool WriteSingleValToIM( int IM, int regLessOne, ushort val, bool saveFlash )
        {
            bool cd;
            ushort[] toWrite = new ushort[ 1 ];

            cd = TcpRtuWrap.WriteSingleRegister( 8223, ( ushort )IM );

            if( cd == true )
            {
                toWrite[ 0 ] = val;
                // This runs only if the select succeeded.
                cd = TcpRtuWrap.WriteRegisterBlock( regLessOne, 1, toWrite );                
            }

            if( saveFlash == true && cd == true ) 
            {
                // The selector is set to 0 before 0x0C4A is written, so that write targets
                // selector 0 rather than the module that was just changed.
                cd = TcpRtuWrap.WriteSingleRegister( 8223, 0 );                

                if( cd == true )
                {
                    toWrite[ 0 ] = 0x0001;
                    cd = TcpRtuWrap.WriteRegisterBlock( 0x0C4A, 1, toWrite); 
                }
            }

            return ( cd );
        }
        /// <summary>
        /// Two-word version of the method above. lsw goes to regLessOne and msw to regLessOne+1, so
        /// a 32-bit value is split low word first. This matches how PopulateRegisterTable joins the
        /// two halves of a float. The optional save sequence is the same.
        /// </summary>
        public static bool WriteSingleValToIM( int IM, int regLessOne, ushort lsw, ushort msw, bool saveFlash )
        {
            bool cd;
            ushort[] toWrite = new ushort[ 2 ];

            cd = TcpRtuWrap.WriteSingleRegister( 8223, ( ushort )IM );

            if( cd == true )
            {
                toWrite[ 0 ] = lsw;
                toWrite[ 1 ] = msw;
                cd = TcpRtuWrap.WriteRegisterBlock( regLessOne, 2, toWrite );
            }

            if( saveFlash == true && cd == true )
            {
                cd = TcpRtuWrap.WriteSingleRegister( 8223, 0 );

                if( cd == true )
                {
                    cd = TcpRtuWrap.WriteRegisterBlock( 0x0C4A, 1, new ushort[] { 0x0001 } );
                }
            }

            return ( cd );
        }
        /// <summary>
        /// Fills a new five-column table from a caller-supplied register list. Each entry is {name,
        /// type code, register number, description}. The second character of the type code chooses
        /// how to read and format the value. Code "6", unknown codes and codes too short are
        /// skipped. The first failed read returns false with dt holding only the rows added so far.
        /// There is no module selection here.
        /// </summary>
        public static bool ReadCalibRegs_GF40( List< string[] > processedRegInfo , ref DataTable dt )
        {
            dt = new DataTable();
            dt.Columns.Add("Register", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Desc", typeof(string));
            dt.Columns.Add("Data Type", typeof(string));

            for( int i = 0; i < processedRegInfo.Count; i++)
            {
                regType dType = regType.NULL;
                string strType = "";

                try
                {
                    // The type is the character at index 1, so a code such as "x7" means float. If
                    // the string is shorter than two characters, Substring throws and the entry is
                    // treated as NULL.
                    string k = processedRegInfo[ i ][ 1 ].Substring( 1, 1 );
                    switch( k )
                    {
                        case "0": dType = regType.U8; strType = "8-bit Unsigned"; break;
                        case "1": dType = regType.S8; strType = "8-bit Signed"; break;
                        case "2": dType = regType.U16; strType = "16-bit Unsigned"; break;
                        case "3": dType = regType.S16; strType = "16-bit Signed"; break;
                        case "4": dType = regType.U32; strType = "32-bit Unsigned"; break;
                        case "5": dType = regType.S32; strType = "32-bit Signed"; break;
                        case "6": dType = regType.NULL; break;
                        case "7": dType = regType.F32; strType = "32-bit Float"; break;
                        default: break;
                    }
                }
                catch( Exception ie ){ dType = regType.NULL; }

                // Entries with NULL type are skipped, so they never reach the register parsing or
                // the read.
                if(dType == regType.NULL)
                {
                    //never happens
                    continue;
                }

                // A non-numeric register field makes Convert.ToInt32 throw, and that exception is
                // not caught in this method.
                int regNum = Convert.ToInt32( processedRegInfo[ i ][ 2 ] );

                int nReadWords = 1;
                // Two words are read for 32-bit types and one word otherwise.
                if( dType == regType.F32 || dType == regType.U32 || dType == regType.S32) { nReadWords = 2; }

                ushort[] readReg = null;
                bool good = true;

                // The register is read at the listed number minus 1. For example, an entry listing
                // 100 reads address 99.
                good = TcpRtuWrap.ReadRegisterBlock( ref readReg, regNum - 1, nReadWords );
                if( good == false ) { return ( false ); }


                string valStr = "";
                switch( dType )
                {
                    // For U8 the whole word is printed. For S8 only the low byte is kept before
                    // the signed conversion, so 0x01FF becomes byte 255 and then S8 -1 by the
                    // usual two's-complement rule.
                    case regType.U8: valStr = ( readReg[ 0 ] ).ToString(); break;
                    case regType.S8: valStr = MyConvert.U8_to_S8( ( byte )( readReg[ 0 ] ) ).ToString(); break;
                    case regType.U16: valStr = ( readReg[ 0 ] ).ToString(); break;
                    case regType.S16: valStr = MyConvert.U16_to_S16( readReg[ 0 ] ).ToString(); break;
                    case regType.U32: valStr = MyConvert.TwoU16s_to_U32( readReg ).ToString(); break;
                    case regType.S32: valStr = MyConvert.TwoU16s_to_S32( readReg ).ToString(); break;
                    case regType.F32: valStr = MyConvert.TwoU16s_to_Float( readReg ).ToString(); break;
                    default: break;
                }
                // The row order is register, value, name, description, type. This is the same
                // column layout as PopulateRegisterTable, so both tables can be shown the same
                // way.
                dt.Rows.Add( regNum.ToString(), valStr, processedRegInfo[ i ][ 0 ], processedRegInfo[ i ][ 3 ], strType );
            }

            return ( true );
        }
        /// <summary>
        /// Selects module IM and reads the two serial words at 3092-3093, shown as 40021-40022. It
        /// returns the combined number as text, or "" when selecting, reading or an exception
        /// fails. The selector is left at IM.
        /// </summary>
        public static string ReadSerialNumberForSelectedIM( int IM )
        {
            bool cd = true;
            string sn = "";
            int startReg = 3092;
            ushort[] readBlock = new ushort[ 2 ];
            try
            {
                // The read runs only after a successful select. Either one throwing returns "" at
                // once.
                cd = TcpRtuWrap.WriteSingleRegister( 8223, ( ushort )IM );
                if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref readBlock, startReg, 2 ); }
            }
            catch( Exception ie ) { return ( "" ); }

            if( cd == true )
            {
                ushort lsw = 0;
                ushort msw = 0;
                int sn_int = 0;

                try
                {
                    lsw = readBlock[ 0 ];
                    msw = readBlock[ 1 ];
                    // The low word comes first. The sum is a signed int, so a high word of 0x8000
                    // or more gives a negative result. For example, msw 1 and lsw 34464 give
                    // 100000.
                    sn_int = lsw + ( msw << 16 );

                    sn = sn_int.ToString();
                }
                catch( Exception ie ) { }               
            }

            return ( sn );
        }
        /// <summary>
        /// Splits serial into two words, writes them to 3092-3093 of module IM, and then runs the
        /// save sequence: 0 to 8223, then 1 to 0x0C4A. Each step runs only if the last one
        /// succeeded, and the result reports the first failure.
        /// </summary>
        public static bool WriteSerialNumberForSelectedIM( int IM , int serial)
        {
            bool cd = true;
            
            // On a little-endian host, lsw is the low 16 bits. For example, 100000 = 0x000186A0
            // gives lsw 0x86A0 (34464) and msw 0x0001, the inverse of the read method above.
            byte[] bytes = BitConverter.GetBytes( serial );
            ushort lsw = BitConverter.ToUInt16( bytes, 0 );
            ushort msw = BitConverter.ToUInt16( bytes, 2 );
            
            cd = TcpRtuWrap.WriteSingleRegister( 8223, ( ushort )IM );
            if( cd == true )
            {
                int startReg = 3092;
                int nReg = 2;
                ushort[] writeBlock = new ushort[ 2 ];

                writeBlock[ 0 ] = lsw;
                writeBlock[ 1 ] = msw;

                cd = TcpRtuWrap.WriteRegisterBlock( startReg, nReg, writeBlock );                
            }

            if( cd == true )
            {
                cd = TcpRtuWrap.WriteSingleRegister( 8223, 0 );
                if( cd == true )
                {
                    cd = TcpRtuWrap.WriteRegisterBlock( 0x0C4A, 1, new ushort[] { 0x0001 } );
                }
            }

            return ( cd );
        }
        /// <summary>
        /// Selects module IM and reads three blocks: 4 words from 3086, 29 floats from 3200, and
        /// the serial words from 3092. It returns a two-column Register/Value table, or null if any
        /// step fails. IMserial is set only when the table is returned.
        /// </summary>
        public static DataTable ReadCalibrationRegisters( int IM, ref uint IMserial )
        {
            bool cd;
            cd = TcpRtuWrap.WriteSingleRegister( 8223, ( ushort )IM );

            // 3086-3089 are shown as 40015-40018, the rows PopulateRegisterTable labels CJC Offset
            // Cal, Firmware Version and the two A/D offset registers.
            int startReg16 = 3086;
            ushort[] buff16 = new ushort[ 4 ];

            int startReg32 = 3200;
            ushort[] buff32 = new ushort[ 58 ];

            int startSerial = 3092;
            ushort[] serialBlock = new ushort[ 2 ];

            if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref buff16, startReg16, 4 ); }
            if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref buff32, startReg32, 58 ); }
            if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref serialBlock, startSerial, 2 ); }

            if( cd == true )
            {
                DataTable outputTable;
                outputTable = new DataTable();
                outputTable.Columns.Add( "Register", typeof( string ) );
                outputTable.Columns.Add( "Value", typeof( string ) );

                int UIreg = 40015;
                int i;

                for( i = 0; i < 4; i++ )
                {
                    ushort us = buff16[ i ];
                    int ns = ( us > 32767 ) ? ( ( 65536 - us ) * -1 ) : ( us );
                    // Index 1 (40016, the firmware version) is skipped, so this table holds only
                    // three 16-bit rows.
                    if( i != 1 ) { outputTable.Rows.Add( UIreg.ToString(), ns.ToString() ); } 
                    UIreg ++;
                }


                UIreg = 40129;
                i = 0;
                // The floats are joined low word first, exactly as in PopulateRegisterTable, and
                // shown from 40129 in steps of 2.
                for( ; i < 58; i += 2)
                {
                    ushort us1, us2;
                    byte[] ushortBytes1, ushortBytes2;
                    float floatInt;
                    string strVal;

                    us1 = buff32[ i ];
                    us2 = buff32[ i + 1 ];

                    ushortBytes1 = BitConverter.GetBytes( us1 );
                    ushortBytes2 = BitConverter.GetBytes( us2 );
                    floatInt = BitConverter.ToSingle( new byte[] { ushortBytes1[0], ushortBytes1[1], ushortBytes2[0], ushortBytes2[1] }, 0 );
                    strVal = floatInt.ToString( "R" );

                    // i == 16 is float index 8, shown as 40145, which fl32DescList names CJC gain
                    // Cal. It is left out, so 28 float rows remain.
                    if( i != 16 ) { outputTable.Rows.Add( UIreg.ToString(), strVal ); }

                    UIreg += 2;
                }

                try
                {
                    // The low word is added to the high word shifted up by 16. Unlike the string
                    // version, uint keeps serials of 2^31 and above positive.
                    IMserial = ( uint )( serialBlock[ 0 ] ) + ( ( uint )( serialBlock[ 1 ] ) << 16 );
                }
                catch( Exception ie ) { }

                return ( outputTable );
            }
            else { return ( null ); }
        }
        /// <summary>
        /// Selects module IM and reads the serial words at 3092-3093 into serial, low word first.
        /// It returns false if the select or read fails, and serial is then left unchanged.
        /// </summary>
        public static bool ReadSerialNumberForIM( int IM, ref uint serial )
        {
            bool cd;
            cd = TcpRtuWrap.WriteSingleRegister( 8223, ( ushort )IM );

            int startSerial = 3092;
            ushort[] serialBlock = new ushort[ 2 ];

            if( cd == true ) { cd = TcpRtuWrap.ReadRegisterBlock( ref serialBlock, startSerial, 2 ); }
            if( cd == true )
            {
                try
                {
                    serial = ( uint )( serialBlock[ 0 ] ) + ( ( uint )( serialBlock[ 1 ] ) << 16 );
                }
                catch( Exception ie ) { return ( false ); }
            }

            return ( cd );
        }
        /// <summary>
        /// Writes calibration values from the first row of tbl to module IM. Each column name must
        /// be a display register number, which is turned back into an address by subtracting 36929.
        /// Columns 1-3 are written as signed 16-bit words and columns 4-31 as 28 floats. Column 0
        /// is not used. Every write is skipped after the first failure, and the final 0x0C4A write
        /// runs only if all succeeded.
        /// </summary>
        public static bool WriteCalibToIM( int IM, DataTable tbl )
        {
            bool cd;
            cd = TcpRtuWrap.WriteSingleRegister( 8223, ( ushort )IM );

            for(int i = 1; i < 4; i++)
            {
                if(cd == true)
                {               
                    int tValI, reg;
                    ushort tVal;
                    tValI = Convert.ToInt32( tbl.Rows[ 0 ][ i ].ToString() );
                    // Negative values are stored as two's complement. For example, -5 becomes
                    // 65536-5 = 65531, and 12 stays 12. A value outside -32768..65535 does not fit
                    // the cast.
                    tVal = ( tValI < 0 ) ? ( ( ushort )( 65536 - tValI * -1 ) ) : ( ushort )tValI;
                    reg = Convert.ToInt32( tbl.Columns[i].ColumnName );
                    
                    // The display number goes back to an address. For example, 40015 - 36928 - 1 =
                    // 3086, the register ReadCalibrationRegisters read it from.
                    cd = TcpRtuWrap.WriteRegisterBlock( reg - 36928 - 1, 1, new ushort[] { tVal } );
                }                
            }

            for( int i = 4; i < 32; i++ )
            {
                if( cd == true )
                {
                    float val;
                    byte[] valA;
                    ushort val1, val2;

                    // The text is parsed with the current culture's Convert.ToSingle. On a
                    // little-endian host, val1 holds the low half and goes to the lower address,
                    // matching the read side.
                    val = Convert.ToSingle( tbl.Rows[ 0 ][ i ].ToString() );
                    valA = BitConverter.GetBytes( val );
                    val1 = BitConverter.ToUInt16( valA, 0 );
                    val2 = BitConverter.ToUInt16( valA, 2 );

                    int reg;
                    reg = Convert.ToInt32( tbl.Columns[ i ].ColumnName );

                    cd = TcpRtuWrap.WriteRegisterBlock( reg - 36928 - 1, 2, new ushort[] { val1, val2 } );                   
                }
            }

            // 0x0C4A (3146) gets 1 as in the save sequence elsewhere. Here 8223 still holds IM
            // when it is written.
            if( cd == true ) { cd = TcpRtuWrap.WriteRegisterBlock( 0x0C4A, 1, new ushort[] { 0x0001 } ); }
            return ( cd );
        }
        /// <summary>
        /// Reads register 150 as a count of seconds. A 16-bit register caps the result at 65535 s,
        /// which is 18:12:15. ts is left unchanged when the read fails.
        /// </summary>
        public static bool ReadTimespanSinceMidnight( ref TimeSpan ts )
        {
            ushort[] registerBlock = new ushort[ 1 ];

            if( TcpRtuWrap.ReadRegisterBlock( ref registerBlock, 150, 1 ) )
            {
                // The raw count is used as given. For example, 3661 becomes 01:01:01.
                int totalSecs = registerBlock[ 0 ];
                ts = new TimeSpan( 0, 0, totalSecs );
                return ( true );
            }
            return ( false );
        }
        /// <summary>
        /// Reads one status register per module, 16 in all, from 4591, and reports each module as
        /// active when bit 2 of its low byte is clear. The array is always replaced, so on a failed
        /// read it is all false and the method returns false.
        /// </summary>
        public static bool ReadActiveIMs( ref bool[] arrActive )
        {
            arrActive = new bool[ 16 ];

            ushort[] actBlock = null;
            if( TcpRtuWrap.ReadRegisterBlock( ref actBlock, 4591, 16 ) )
            {
                for( int i = 0; i < 16; i++ )
                {
                    // Only the low byte of each register is kept before the bit test. The high
                    // byte is ignored.
                    byte lowByte = ( byte )( actBlock[ i ] );
                    BitArray ba = new BitArray( new byte[] { lowByte } );
                    // BitArray index 0 is the least significant bit, so ba[2] tests mask 0x04. A
                    // clear bit marks the module present, as the data-log reader takes it.
                    arrActive[ i ] = !ba[ 2 ];
                }
                return ( true );
            }
            return ( false );
        }

        /// <summary>
        /// Names, descriptions and types for the 14 eight-bit registers at 40065-40078, in address
        /// order. The row index must match the read offset.
        /// </summary>
        static string[,] eightBitDescList =
        {
            {"System Status", "System status flags", "8-bit Unsigned"},
            {"Module ID", "Module ID number (equals 5 for A16 isolated I/P module) fixed address for all input module types", "8-bit Unsigned"},
            {"Not used", "", "8-bit Unsigned"},
            {"Error State", "Error state", "8-bit Unsigned"},
            {"Not used", "", "8-bit Unsigned"},
            {"Not used", "", "8-bit Unsigned"},
            {"Not used", "", "8-bit Unsigned"},
            {"Not used", "", "8-bit Unsigned"},
            {"Setup1", "Setup1 – configuration register", "8-bit Unsigned"},
            {"Setup2", "Setup2 – configuration register", "8-bit Unsigned"},
            {"Control Flags", "Control flags", "8-bit Unsigned"},
            {"Averaging samples", "No of samples over which averaging is taken (1 – 255)", "8-bit Unsigned"},
            {"Setup3", "Setup3 – Global configuration register", "8-bit Unsigned"},
            {"Not used", "Address reserved for other models", "8-bit Unsigned"}
        };
        /// <summary>
        /// Descriptions for 40001 and 40002. Row 1 is marked signed, which matches the signed
        /// conversion PopulateRegisterTable applies to it.
        /// </summary>
        static string[,] ushortOthDescList =
        {
            {"System Status", "Copy of System status flags", "8-bit Unsigned"},
            {"Result Ch1", "Result register for temperature, voltage or current", "16-bit Signed"}
        };
        /// <summary>
        /// 29 rows for 40008-40036, in read order. Row 8 (40016) is the only unsigned one. Rows 13
        /// and 14 (40021-40022) are the serial words that the serial methods read at 3092-3093.
        /// </summary>
        static string[,] ushortMoreDescList =
        {
            {"Cold Junction", "Cold junction temperature in thermocouple mode", "16-bit Signed"},
            {"Processed Data", "Processed data", "16-bit Signed"},
            {"Result (raw)", "Un-scaled result for temperature, voltage or current", "16-bit Signed"},
            {"Output clamp high", "High clamp value for output", "16-bit Signed"},
            {"Output clamp low", "Low clamp value for output", "16-bit Signed"},
            {"Not used", "Address reserved for other models", "16-bit Signed"},
            {"Sensor Error", "Value displayed for sensor error (non volatile)", "16-bit Signed"},
            {"CJC Offset Cal", "Cold junction compensation offset calibration", "16-bit Signed"},
            {"Firmware Version", "Firmware version number", "16-bit Unsigned"},
            {"A/D offset Cal", "Internal A/D offset calibration register", "16-bit Signed"},
            {"A/D offset Cal (RTD mode)", "Internal A/D offset calibration register for RTD mode", "16-bit Signed"},
            {"Auxiliary 1", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 2", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 3", "Serial number LSW", "16-bit Signed"},
            {"Auxiliary 4", "Serial number MSW", "16-bit Signed"},
            {"Not used", "Addresses reserved for other models", "16-bit Signed"},
            {"Not used", "Addresses reserved for other models", "16-bit Signed"},
            {"Auxiliary 5", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 6", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 7", "Used by UI as an output offset adjustment", "16-bit Signed"},
            {"Auxiliary 8", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 9", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 10", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 11", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 12", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 13", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 14", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 15", "Reserved for UI use", "16-bit Signed"},
            {"Auxiliary 16", "Reserved for UI use", "16-bit Signed"}
        };
        /// <summary>
        /// 64 linearisation rows for 40256-40319: 32 input points followed by 32 output points.
        /// </summary>
        static string[,] linTableDescList =
        {
            {"Input 1", "Linearization input point 1", "16-bit Signed"},
            {"Input 2", "Linearization input point 2", "16-bit Signed"},
            {"Input 3", "Linearization input point 3", "16-bit Signed"},
            {"Input 4", "Linearization input point 4", "16-bit Signed"},
            {"Input 5", "Linearization input point 5", "16-bit Signed"},
            {"Input 6", "Linearization input point 6", "16-bit Signed"},
            {"Input 7", "Linearization input point 7", "16-bit Signed"},
            {"Input 8", "Linearization input point 8", "16-bit Signed"},
            {"Input 9", "Linearization input point 9", "16-bit Signed"},
            {"Input 10", "Linearization input point 10", "16-bit Signed"},
            {"Input 11", "Linearization input point 11", "16-bit Signed"},
            {"Input 12", "Linearization input point 12", "16-bit Signed"},
            {"Input 13", "Linearization input point 13", "16-bit Signed"},
            {"Input 14", "Linearization input point 14", "16-bit Signed"},
            {"Input 15", "Linearization input point 15", "16-bit Signed"},
            {"Input 16", "Linearization input point 16", "16-bit Signed"},
            {"Input 17", "Linearization input point 17", "16-bit Signed"},
            {"Input 18", "Linearization input point 18", "16-bit Signed"},
            {"Input 19", "Linearization input point 19", "16-bit Signed"},
            {"Input 20", "Linearization input point 20", "16-bit Signed"},
            {"Input 21", "Linearization input point 21", "16-bit Signed"},
            {"Input 22", "Linearization input point 22", "16-bit Signed"},
            {"Input 23", "Linearization input point 23", "16-bit Signed"},
            {"Input 24", "Linearization input point 24", "16-bit Signed"},
            {"Input 25", "Linearization input point 25", "16-bit Signed"},
            {"Input 26", "Linearization input point 26", "16-bit Signed"},
            {"Input 27", "Linearization input point 27", "16-bit Signed"},
            {"Input 28", "Linearization input point 28", "16-bit Signed"},
            {"Input 29", "Linearization input point 29", "16-bit Signed"},
            {"Input 30", "Linearization input point 30", "16-bit Signed"},
            {"Input 31", "Linearization input point 31", "16-bit Signed"},
            {"Input 32", "Linearization input point 32", "16-bit Signed"},
            {"Output 1", "Linearization output point 1", "16-bit Signed"},
            {"Output 2", "Linearization output point 2", "16-bit Signed"},
            {"Output 3", "Linearization output point 3", "16-bit Signed"},
            {"Output 4", "Linearization output point 4", "16-bit Signed"},
            {"Output 5", "Linearization output point 5", "16-bit Signed"},
            {"Output 6", "Linearization output point 6", "16-bit Signed"},
            {"Output 7", "Linearization output point 7", "16-bit Signed"},
            {"Output 8", "Linearization output point 8", "16-bit Signed"},
            {"Output 9", "Linearization output point 9", "16-bit Signed"},
            {"Output 10", "Linearization output point 10", "16-bit Signed"},
            {"Output 11", "Linearization output point 11", "16-bit Signed"},
            {"Output 12", "Linearization output point 12", "16-bit Signed"},
            {"Output 13", "Linearization output point 13", "16-bit Signed"},
            {"Output 14", "Linearization output point 14", "16-bit Signed"},
            {"Output 15", "Linearization output point 15", "16-bit Signed"},
            {"Output 16", "Linearization output point 16", "16-bit Signed"},
            {"Output 17", "Linearization output point 17", "16-bit Signed"},
            {"Output 18", "Linearization output point 18", "16-bit Signed"},
            {"Output 19", "Linearization output point 19", "16-bit Signed"},
            {"Output 20", "Linearization output point 20", "16-bit Signed"},
            {"Output 21", "Linearization output point 21", "16-bit Signed"},
            {"Output 22", "Linearization output point 22", "16-bit Signed"},
            {"Output 23", "Linearization output point 23", "16-bit Signed"},
            {"Output 24", "Linearization output point 24", "16-bit Signed"},
            {"Output 25", "Linearization output point 25", "16-bit Signed"},
            {"Output 26", "Linearization output point 26", "16-bit Signed"},
            {"Output 27", "Linearization output point 27", "16-bit Signed"},
            {"Output 28", "Linearization output point 28", "16-bit Signed"},
            {"Output 29", "Linearization output point 29", "16-bit Signed"},
            {"Output 30", "Linearization output point 30", "16-bit Signed"},
            {"Output 31", "Linearization output point 31", "16-bit Signed"},
            {"Output 32", "Linearization output point 32", "16-bit Signed"}
        };
        /// <summary>
        /// 29 float descriptions, one per register pair from 40129. PopulateRegisterTable indexes
        /// this array with i/2, so adding a row without widening the 58-word read would leave the
        /// new row unused.
        /// </summary>
        static string[,] fl32DescList =
        {
            {"TC Scale", "Scale value for thermocouple calibration", "32-bit Float"},
            {"TC Offset", "Offset value for thermocouple calibration", "32-bit Float"},
            {"RTD Scale", "Scale value for RTD calibration (note: RTD scale factor is applied before linearization)", "32-bit Float"},
            {"RTD Offset", "Offset value for RTD calibration (note: RTD offset is applied before linearization)", "32-bit Float"},
            {"mA Scale", "Scale value for mA calibration", "32-bit Float"},
            {"mA Offset", "Offset value for mA calibration", "32-bit Float"},
            {"V Scale", "Scale value for voltage calibration", "32-bit Float"},
            {"V Offset", "Offset value for voltage calibration", "32-bit Float"},
            {"CJC gain Cal", "Cold junction compensation gain calibration", "32-bit Float"},
            {"A/D gain Cal", "Internal A/D gain calibration register (gain value can only be from 0 to (2-223))", "32-bit Float"},
            {"A/D gain Cal (PT1000)", "Internal A/D gain calibration register for PT1000 mode (gain value can only be from 0 to (2-223))", "32-bit Float"},
            {"2V Scale", "Scale value for 2V voltage calibration", "32-bit Float"},
            {"2V Offset", "Offset value for 2V voltage calibration", "32-bit Float"},
            {"100mV Scale", "Scale value for 100 millivolt voltage calibration", "32-bit Float"},
            {"100mV Offset", "Offset value for 100 millivolt voltage calibration", "32-bit Float"},
            {"25mV Scale", "Scale value for 25 millivolt voltage calibration", "32-bit Float"},
            {"25mV Offset", "Offset value for 25 millivolt voltage calibration", "32-bit Float"},
            {"PT1000 Scale", "Scale value for PT1000 RTD calibration", "32-bit Float"},
            {"PT1000 Offset", "Offset value for PT1000 RTD calibration", "32-bit Float"},
            {"Hi Res RTD Scale", "Scale value for high res RTD calibration (0.01 deg C)", "32-bit Float"},
            {"Hi Res RTD Offset", "Offset value for high res RTD calibration (0.01 deg C)", "32-bit Float"},
            {"Hi Res PT1000 Scale", "Scale value for high res PT1000 calibration (0.01 deg C)", "32-bit Float"},
            {"Hi Res PT1000 Offset", "Offset value for high res PT1000 calibration (0.01 deg C)", "32-bit Float"},
            {"2.5mA Scale", "Scale value for 2.5mA calibration", "32-bit Float"},
            {"2.5mA Offset", "Offset value for 2.5mA calibration", "32-bit Float"},
            {"RTD A/D gain Cal", "Internal A/D gain calibration register for RTD range (gain value can only be from 0 to (2-223))", "32-bit Float"},
            {"Hi Res RTD A/D gain Cal", "Internal A/D gain calibration register for high resolution RTD range (0.01 deg C) (gain value can only be from 0 to (2-223))", "32-bit Float"},
            {"Hi Res PT1000 A/D gain Cal", "Internal A/D gain calibration register for high resolution PT1000 range (0.01 deg C) (gain value can only be from 0 to (2-223))", "32-bit Float"},
            {"Frequency Cal", "Calibration register to calibrate oscillator frequency for frequency modes", "32-bit FLoat"},
        };
    }
}
