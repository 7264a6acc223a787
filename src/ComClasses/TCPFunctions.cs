/*
 * Runs Modbus TCP exchanges through one static ModbusTCP master that every caller shares.
 * RunFunction resets the shared counters and flags, sends one request directly or through an
 * MBaction_ helper, and then polls. Polling ends when the response and exception handlers, which
 * Con registers for asynchronous connections, have raised responseCounter plus errorCounter to
 * requestCount. Replies are matched against transactionIndex, which is bumped before each attempt,
 * so answers to earlier attempts are ignored. Errors, timeouts and exceptions lead to retries with
 * reconnects, up to attemptLimit attempts, and TcpRtuWrap.isConnected records the connection
 * state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Net;

namespace WorkBench.ComClasses
{
    /// <summary>
    /// For all Modbus TCP functions. Note this class makes use of a generic "async" ModbusTCP.dll supplied by the
    /// library vendor. 
    /// </summary>
    static class TCPfunctions
    {
        public static int permLen = -1;
        public static ModbusTCP MBMaster;
        /// <summary>
        /// Copied to the master before each send and compared with every reply's ID; as a UInt16 it
        /// wraps from 65535 to 0.
        /// </summary>
        public static UInt16 transactionIndex = 0;
        /// <summary>
        /// Every use of this value is as a count of 10 ms polling steps, so 1000 allows about 10
        /// seconds per wait.
        /// </summary>
        static int myTimeout = 1000; // miliseconds
        static bool isText = false;
        /// <summary>
        /// When true, one reply or exception is counted as requestCount events, so a single answer
        /// to a multi-register request ends the wait in RunFunction.
        /// </summary>
        public static bool multipleReceive = false;
        /// <summary>
        /// RunFunction resets this and errorCounter to zero and stops waiting once their sum
        /// reaches requestCount.
        /// </summary>
        public static int responseCounter = 0;
        public static int errorCounter = 0;
        /// <summary>
        /// Decoded register values for READ_BLOCK, reallocated with regCount entries on every
        /// attempt.
        /// </summary>
        public static UInt16[] usData;
        public static int requestCount = 0;
        /// <summary>
        /// Total attempts for one RunFunction call, the first one included.
        /// </summary>
        static int attemptLimit = 10;
        public enum MBaction { WRITE_SINGLE, WRITE_MULT_BY, WRITE_MULT_SH, WRITE_TEXT, READ_TEXT, READ_BLOCK, READ_RAW_BYTES }
        static string textReturned;
        /// <summary>
        /// Raw reply bytes for READ_RAW_BYTES, allocated at two bytes per requested register.
        /// </summary>
        public static byte[] byData;
        static bool isByteData = false;

        /// <summary>
        /// Returns true if a valid connection is established, and false otherwise.
        /// </summary>
        public static bool Con(string ip, int port, bool isSync)
        {
            bool success = false;
            try
            {
                // A synchronous master gets no event handlers, so replies on it never move the
                // counters RunFunction polls; RunFunction itself always reconnects asynchronously.
                if (isSync)
                {
                    MBMaster = new ModbusTCP(ip, port, true);
                    TcpRtuWrap.isConnected = success = true;
                }
                else
                {
                    MBMaster = new ModbusTCP(ip, port);
                    MBMaster.OnResponseData += new ModbusTCP.ResponseData(MBmaster_OnResponseData);
                    MBMaster.OnException += new ModbusTCP.ExceptionData(MBmaster_OnException);
                    TcpRtuWrap.isConnected = success = true;
                }
            }
            catch (Exception)
            {
                // An exception from the constructor happens before isConnected is assigned, so
                // that flag keeps its previous value.
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Closes TCP connection.
        /// </summary>
        public static bool CloseCon()
        {
            try
            {
                // The flag is cleared before Dispose, so even if Dispose throws (for example when
                // MBMaster is already null) the next RunFunction attempt reconnects.
                TcpRtuWrap.isConnected = false;
                MBMaster.Dispose();
                MBMaster = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This function gets called whenever a successful Modbus TCP response is received.
        /// </summary>
        private static void MBmaster_OnResponseData(int ID, byte function, byte[] values)
        {
            // Replies carrying any other ID are dropped without touching the shared state.
            if (ID == transactionIndex)
            {
                if (isText) // expecting a string input
                {
                    // The whole payload is decoded as ASCII, one character per byte, and kept for
                    // RunFunction to return.
                    textReturned = System.Text.Encoding.ASCII.GetString(values);
                    if (multipleReceive)
                    {
                        for (int ctr = 0; ctr < requestCount; ctr++)
                            responseCounter++;
                    }
                    else
                        responseCounter++;
                }
                else if (isByteData) // expecting a bunch of bytes input
                {
                    // Counts one response per byte pair; a 4-byte payload raises the counter to 2,
                    // while RunFunction waits for only 1 here. The payload must fit in byData.
                    for (int ctr = 0; ctr < values.Length; ctr++)
                    {
                        byData[ctr] = values[ctr];
                        if (ctr % 2 == 0)
                            responseCounter++;
                    }
                }
                else
                {
                    if (multipleReceive) // if multiple register read should be assumed
                    {
                        for (int ctr = 0; ctr < requestCount; ctr++)
                        {
                            // Registers arrive high byte first and are swapped before
                            // BitConverter, so a little-endian host reads bytes 0x12, 0x34 as
                            // 0x1234; the payload needs at least 2 × requestCount bytes.
                            byte[] array = { values[(ctr * 2) + 1], values[(ctr * 2)] };
                            usData[ctr] = BitConverter.ToUInt16(array, 0);
                            responseCounter++;
                        }
                    }
                    else // if single register read, or potentially "write-with-response" should be assumed
                    {
                        byte[] array = { values[1], values[0] };
                        // Stored at the current count, so successive single replies within one
                        // attempt fill usData in order.
                        usData[responseCounter] = BitConverter.ToUInt16(array, 0);
                        responseCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// This function gets called whenever an error response is received.
        /// </summary>
        private static void MBmaster_OnException(int ID, byte function, byte exception)
        {
            if (exception == 0xFE) // Connection was closed by the remote host.
            {
                CloseCon();
            }

            // A 0xFE exception closes the connection whatever its ID, but errors are counted only
            // for the current transaction.
            if (ID == transactionIndex)
            {
                if (multipleReceive)
                {
                    // As in the response handler, one exception counts once for each requested
                    // register, which ends the wait immediately.
                    for (int ctr = 0; ctr < requestCount; ctr++)
                        errorCounter++;
                }
                else
                    errorCounter++;
            }
        }

        /// <summary>
        /// This function will attempt to run a TCP function and return the output in the "result" object.
        /// If successful, result will be the return that was received, otherwise it will return null.
        /// </summary>
        public static object RunFunction(ref bool result, MBaction mbAction, int startAdd, int regCount, object writeObj)
        {
            // Each pass is one attempt. A pass returns on success or on a failed reconnect, and
            // continues after an error or a timeout.
            for (int ctr = 0; ctr < attemptLimit; ctr++)
            {
                //Done to have a longer pause between retries of failed tries
                if (ctr == 3 || ctr == (attemptLimit - 1))
                {
                    // This happens on the fourth and the last attempt, so the check below opens a
                    // fresh connection.
                    CloseCon();
                }

                if (!TcpRtuWrap.isConnected)
                {
                    // A failed reconnect ends the call at once with result false and uses no
                    // further attempts.
                    if (!Con(TcpRtuWrap.ipAdd, TcpRtuWrap.TCPport, false))
                    {
                        result = false;
                        return null;
                    }
                }

                try
                {
                    // Shared state is reset before sending so that counts from an earlier attempt
                    // cannot satisfy this wait.
                    transactionIndex++;
                    MBMaster.transactionIndex = transactionIndex;
                    usData = new UInt16[regCount];
                    requestCount = regCount;
                    responseCounter = 0;
                    errorCounter = 0;
                    // For example, READ_BLOCK with regCount 4 sets this flag, and the handler then
                    // counts its one reply as 4 responses.
                    multipleReceive = regCount > 1 ? true : false;
                    isText = mbAction == MBaction.READ_TEXT ? true : false;
                    isByteData = mbAction == MBaction.READ_RAW_BYTES ? true : false;

                    switch (mbAction)
                    {
                        case MBaction.WRITE_SINGLE:
                            MBaction_WRITE_SINGLE(startAdd, (UInt16)writeObj);
                            break;

                        case MBaction.WRITE_MULT_BY:
                            MBaction_WRITE_MULT_BY(startAdd, regCount, (byte[][])writeObj);
                            break;

                        case MBaction.WRITE_MULT_SH:
                            MBaction_WRITE_MULT_SH(startAdd, regCount, (UInt16[])writeObj);
                            break;

                        case MBaction.WRITE_TEXT:
                            MBaction_WRITE_TEXT(startAdd, (string)writeObj);
                            break;

                        case MBaction.READ_TEXT:
                            // The register count is cast to byte, so values above 255 wrap, and
                            // 300 becomes 44.
                            MBMaster.ReadHoldingRegister(TcpRtuWrap.stationID, startAdd, (byte)regCount);
                            break;

                        case MBaction.READ_BLOCK:
                            MBMaster.ReadHoldingRegister(TcpRtuWrap.stationID, startAdd, (byte)regCount);
                            break;

                        case MBaction.READ_RAW_BYTES:
                            // Overrides the flags set above, so a single reply counted once
                            // finishes the wait.
                            multipleReceive = false;
                            requestCount = 1;
                            byData = new byte[2 * regCount];
                            MBMaster.ReadHoldingRegister(TcpRtuWrap.stationID, startAdd, (byte)regCount);
                            break;

                        default:
                            break;
                    }

                    int timerCount = 0;
                    while ((responseCounter + errorCounter < requestCount) && timerCount < myTimeout)
                    {
                        Thread.Sleep(10);
                        timerCount++;
                    }

                    // Any exception response starts another attempt, even if some data already
                    // arrived.
                    if (errorCounter > 0)
                        continue;
                        
                    if (timerCount >= myTimeout) // i.e. no reply received
                    {
                        continue;
                    }
                    else
                    {
                        // Write actions reach the default branch and return null with result true,
                        // so callers must test result to tell success.
                        result = true;
                        switch (mbAction)
                        {
                            case MBaction.READ_TEXT:
                                return textReturned;

                            case MBaction.READ_BLOCK:
                                return usData;

                            case MBaction.READ_RAW_BYTES:
                                isByteData = false;
                                result = true;
                                return byData;

                            default:
                                return null;
                        }
                    }
                }
                catch (Exception)
                {
                    // An exception while sending or decoding, such as a writeObj of the wrong
                    // type, closes the connection, pauses 2 seconds and reconnects, and the
                    // attempt still counts.
                    CloseCon();
                    Thread.Sleep(2000);
                    if (!Con(TcpRtuWrap.ipAdd, TcpRtuWrap.TCPport, false))
                    {
                        result = false;
                        return null;
                    }
                }
            }

            // Reached only when every attempt ended in an error or a timeout; the connection is
            // closed so the next call starts fresh.
            isByteData = false;
            CloseCon();
            result = false;
            return null;
        }

        /// <summary>
        /// This function wraps the implementation of a "write single register" function.
        /// </summary>
        static void MBaction_WRITE_SINGLE(int startAdd, UInt16 usVal)
        {
            // The value is reinterpreted as signed 16-bit and put in network order, so 0x1234 is
            // sent as bytes 0x12, 0x34 on any host.
            byte[] val = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)usVal));
            MBMaster.WriteSingleRegister(TcpRtuWrap.stationID, startAdd, val);
        }

        /// <summary>
        /// This function wraps the implementation of a "write single register" function applied iteratively.
        /// </summary>
        static void MBaction_WRITE_MULT_BY(int startAdd, int regCount, byte[][] arrbyVals)
        {
            // Each element of arrbyVals is written by its own single-register request to
            // consecutive addresses, so arrbyVals needs regCount entries.
            multipleReceive = false;
            int currAdd = startAdd;
            int limitAdd = currAdd + regCount;
            int whichVal = 0;
            int prevCount = 0;
            int waitCount = 0;
            do
            {
                // A write is sent while responseCounter is still zero or once it has risen since
                // the previous write.
                if ((responseCounter == 0) || (responseCounter > prevCount))
                {
                    if (responseCounter != 0) // This change allows the library to work with M1-M3 for some reason
                    {
                        // Later writes get a new ID so that their replies pass the handler's ID
                        // check.
                        transactionIndex++;
                        MBMaster.transactionIndex = transactionIndex;
                    }
                    prevCount = responseCounter;
                    waitCount = 0;
                    MBMaster.WriteSingleRegister(TcpRtuWrap.stationID, currAdd, arrbyVals[whichVal]);
                    currAdd++;
                    whichVal++;
                    Thread.Sleep(10);
                }
                else
                {
                    // Gives up on any exception or after myTimeout polls with no new reply, and
                    // RunFunction's own wait then decides the outcome.
                    if (errorCounter > 0 || ++waitCount >= myTimeout)
                        return;
                    Thread.Sleep(10);
                }
            }
            while (currAdd < limitAdd);
        }

        /// <summary>
        /// This function wraps the implementation of a "write multiple register" function.
        /// </summary>
        static void MBaction_WRITE_MULT_SH(int startAdd, int regCount, UInt16[] arrusVals)
        {
            // The registers go out in one request, so a single reply completes RunFunction's wait.
            multipleReceive = false;
            requestCount = 1;
            // Sized from regCount, so any registers beyond arrusVals.Length are sent as zero.
            byte[] myBA = new byte[regCount * 2];
            for (int ctr = 0; ctr < arrusVals.Length; ctr++)
            {
                // Widened to int before network ordering, so the register sits in the last two
                // bytes: 0x1234 becomes 00 00 12 34, and bytes 12 34 are kept.
                byte[] val = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)arrusVals[ctr]));
                myBA[ctr * 2] = val[2];
                myBA[((ctr * 2) + 1)] = val[3];
            }
            MBMaster.WriteMultipleRegister(TcpRtuWrap.stationID, startAdd, regCount, myBA);
        }

        /// <summary>
        /// This function wraps the implementation of a "write text" function.
        /// </summary>
        static void MBaction_WRITE_TEXT(int startAdd, string stText)
        {
            // The text becomes 16-bit register values and is written as a single multiple-register
            // request whose length is the number of converted values.
            List<UInt16> myTTint = MyConvert.Text_to_Int(stText);
            UInt16[] tempUS = new UInt16[myTTint.Count];
            for (int ctr = 0; ctr < myTTint.Count; ctr++)
                tempUS[ctr] = myTTint[ctr];
            MBaction_WRITE_MULT_SH(startAdd, tempUS.Length, tempUS);
        }


        /// <summary>
        /// This function checks if the computer can connect to the internet.
        /// </summary>
        public static bool TestInternetConnection()
        {
            WebClient client = new WebClient();

            // Each host is pinged in turn with a 300 ms timeout, and the loop stops at the first
            // success.
            string[] pingWebsites = { "www.google.com", "www.yahoo.com", "www.msn.com" };
            bool foundWebsite = false;
            try
            {
                using (System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping())
                {
                    foreach (string pingWebsite in pingWebsites)
                    {
                        //use a ping to get around content-filtering firewalls
                        System.Net.NetworkInformation.PingReply pr = p.Send(pingWebsite, 300);
                        if (pr.Status == System.Net.NetworkInformation.IPStatus.Success)
                        {
                            foundWebsite = true;
                            break; // We know we're connected so break out of the loop
                        }
                    }
                }
                // The outcome is always shown to the user. An exception shows its text, and the
                // flag is returned as it stood.
                if (foundWebsite)
                    MessageBox.Show("Internet connection still exists");
                else
                    MessageBox.Show("Network connection failed");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error establishing internet connection: " + ex.ToString());
            }
            return foundWebsite;
        }

        public static bool GetConnectedState()
        {
            // Reads the library client's connection flag directly, which throws if no master
            // exists.
            return MBMaster.tcpAsyClient.Connected;
        }

        /// <summary>
        /// For debugging purposes, this will return the last buffer received.
        /// </summary>
        public static byte[] GetLastReceivedBuffer()
        {
            return MBMaster.lastReceivedBuffer;
        }

        /// <summary>
        /// For debugging purposes, this will return the last data portion received.
        /// </summary>
        public static byte[] GetLastReceivedData()
        {
            return MBMaster.lastReceivedData;
        }

    }
}
