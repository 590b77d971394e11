/*
 * Drives request and reply exchanges with a controller, over a link that subclasses provide
 * through Open, Close, Send and Receive. Every exchange starts with a header. Exports then send
 * body rows through SendAndRetry, which resends the whole header-plus-rows sequence when a send
 * fails. SendBatch splits long row lists into chunks and moves the header's High/Low index forward
 * between them. Imports send a header with no body and then read either one reply (ImportOne) or a
 * stream of rows (ImportList). Most public calls close the link when done, but StartScan and
 * StartButtonScan leave it open for the matching Stop call, which closes it.
 */
using log4net;
using MaxTool.Com.Can.Headers;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection.Emit;
using System.Threading;

namespace MaxTool.Com.Can
{
    public abstract partial class TerminalCom
    {
        /// <summary>
        /// Open's result is what IsConnected reports; every send and import path calls it first and
        /// returns at once when it is false.
        /// </summary>
        protected abstract bool Open();
        protected abstract bool Close();
        /// <summary>
        /// Send has to return false on failure so that SendAndRetry can pause and try again;
        /// callers pass wait through unchanged.
        /// </summary>
        protected abstract bool Send(byte[] data, bool wait = true);
        /// <summary>
        /// A null result stands for a missing or failed reply; ImportOne and ImportList both count
        /// null as a failed read.
        /// </summary>
        public abstract byte[] Receive(bool wait);

        /// <summary>
        /// The logger is registered under _General rather than TerminalCom, so this class's
        /// messages appear under that type's logger name.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(_General)); 
     
        public TerminalCom()
        {
        }

        /// <summary>
        /// Stores the flag in the static keepAlive field, which every instance shares, and then
        /// opens the link when it is set or closes it when it is cleared.
        /// </summary>
        public void SetKeepAlive(bool _keepAlive)
        {
            keepAlive = _keepAlive;
            if (keepAlive)
            {
                Open();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Checks the link by opening it, so a true result leaves the link open; IsConnectedClose
        /// does the same check but closes again afterwards.
        /// </summary>
        public bool IsConnected()
        {
            return Open();
        }

        public bool IsConnectedClose()
        {
            bool connected = Open();
            Close();
            return connected;
        }

        /// <summary>
        /// Close runs whether or not the send succeeded, and the send result is passed back
        /// unchanged.
        /// </summary>
        protected bool SendClose(byte[] data)
        {
            bool sendSuccess = Send(data);
            Close();
            return sendSuccess;
        }

        /// <summary>
        /// The link is closed even when the reply is null, so a caller cannot read a second reply
        /// on the same open link.
        /// </summary>
        protected byte[] ReceiveClose(bool wait)
        {
            byte[] dataFromController = Receive(wait);
            Close();
            return dataFromController;
        }

        /// <summary>
        /// Sends body in chunks of batch rows, each through SendAndRetry with 5 tries, under a
        /// header whose RowCount is the chunk size and whose High/Low index points at the chunk's
        /// first slot. It stops at the first chunk that fails. It writes High, Low and RowCount on
        /// the header object it was given.
        /// </summary>
        protected bool SendBatch(string name, HeaderStruct header, List<byte[]> body, int batch = 8, bool wait = true, bool showProgress = false)
        {
            if (!IsConnected()) return false;
            bool totalSuccess = true;
            // A batch of 0, or one larger than the row count, sends every row as one chunk. For an
            // empty body batch becomes 0, nothing is sent, and the method returns true.
            if (batch == 0 || body.Count < batch)
            {
                batch = body.Count;
            }
            header.RowCount = (byte)batch;
            // Joins High and Low into one 16-bit start index; for example High 1 and Low 4 give
            // 260.
            int oldIndex = header.High * 256 + header.Low;
            int remainder = 0;
            int batches = 0;
            // This guard avoids dividing by zero when the body is empty.
            if (batch > 0)
            {
                // Example: 20 rows with batch 8 give 2 full chunks and a remainder of 4.
                remainder = body.Count % batch;
                batches = body.Count / batch;
            }
            for (int i = 0; i < batches; i++)
            {
                if (showProgress)
                {
                    Globals.glForm1.SetStatusBar(i, batches);
                }
                // Splits the index back into two bytes; the byte cast on Low keeps only the low 8
                // bits, so 260 becomes High 1, Low 4.
                header.High = (byte)(oldIndex / 256);
                header.Low = (byte)(oldIndex);
                var newBody = body.Skip(i * batch).Take(batch).ToList();
                if (SendAndRetry(name, header, newBody, 5, wait))
                {
                    log.InfoFormat("{0}: Batch {1}/{2} successfully sent with {3} rows", name, i + 1, batches, batch);
                }
                else
                {
                    log.ErrorFormat("{0}: Batch {1}/{2} failed with {3} rows", name, i + 1, batches, batch);
                    totalSuccess = false;
                    break;
                }
                // Moves the index forward by rows times ColMaxCount so the next chunk starts after
                // the slots this one filled. With a start of 0, batch 8 and ColMaxCount 2, the
                // second chunk starts at 16 and the remainder at 32.
                oldIndex += batch * header.ColMaxCount;
            }
            // The remainder is sent only when every full chunk succeeded, and RowCount is lowered
            // to the remainder size first.
            if (totalSuccess && remainder > 0)
            {
                header.High = (byte)(oldIndex / 256);
                header.Low = (byte)(oldIndex);
                header.RowCount = (byte)remainder;
                var newBody = body.Skip(batches * batch).Take(remainder).ToList();
                if (SendAndRetry(name, header, newBody, 5, wait))
                {
                    log.InfoFormat("{0}: Remainder successfully sent with {1} rows", name, remainder);
                }
                else
                {
                    log.ErrorFormat("{0}: Remainder failed with {1} rows", name, remainder);
                    totalSuccess = false;
                }
            }
            // Close runs after both success and failure. The 200 ms pause means a following call,
            // such as the names export after the config export, starts at least that much later.
            Close();
            Thread.Sleep(200);
            return totalSuccess;
        }

        /// <summary>
        /// Sends the header and then each body row, making up to retry tries in total. A null body
        /// sends the header alone. With retry 0 nothing is sent and the result is false.
        /// </summary>
        protected bool SendAndRetry(string name, HeaderStruct header, List<byte[]> body, int retry = 5, bool wait = true)
        {
            if (!IsConnected()) return false;
            // Each try starts again at the header, so rows that went through before a failed row
            // are sent again on the next try.
            for (int i = 0; i < retry; i++)
            {
                if (Send(header.ToBytes(), wait))
                {
                    if (body != null)
                    {
                        for (int j = 0; j < body.Count; j++)
                        {
                            log.InfoFormat("{0}: Sending row {1}", name, j);
                            if (!Send(body[j], wait))
                            {
                                // A failed row ends this try straight away, with no 200 ms pause;
                                // only a failed header waits before the next try.
                                break;
                            }
                            // Success is returned only once the last row has been sent.
                            if (j == body.Count - 1)
                            {
                                log.InfoFormat("{0}: Data was successfully sent on retry {1}/{2}", name, i + 1, retry);
                                return true;
                            }
                        }
                    }
                    else
                    {
                        log.InfoFormat("{0}: Header was successfully sent on retry {1}/{2}", name, i + 1, retry);
                        return true;
                    }
                }
                else
                {
                    // Waits 200 ms before sending the header again.
                    Thread.Sleep(200);
                }
            }
            log.ErrorFormat("{0}: Data failed to send after {1} retries", name, retry);
            return false;

        }

        protected bool SendAndRetryClose(string name, HeaderStruct header, List<byte[]> body, int retry = 5)
        {
            bool success = SendAndRetry(name, header, body, retry);
            Close();
            return success;
        }

        /// <summary>
        /// Sends the header alone and then waits for one reply, closing the link after reading. The
        /// result is null when the link does not open, the request cannot be sent, or no reply
        /// arrives.
        /// </summary>
        protected byte[] ImportOne(string name, HeaderStruct header)
        {
            if (!IsConnected()) return null;
            byte[] dataFromController = null;
            if (SendAndRetry(name, header, null))
            {
                dataFromController = ReceiveClose(true);
                if (dataFromController != null)
                {
                    log.InfoFormat("{0}: Data was successfully received.", name);
                }
                else
                {
                    log.ErrorFormat("{0}: Data failed to receive.", name);
                }
            }
            else
            {
                log.ErrorFormat("{0}: Data import request failed to send.", name);
            }
            return dataFromController;
        }

        /// <summary>
        /// Sends the header as a request and then reads rows one at a time into a list. The
        /// header's RowCount gives how many rows to read. The link is closed at the end, and the
        /// result is null when the link does not open, the request fails, or too many reads fail in
        /// a row.
        /// </summary>
        protected virtual List<byte[]> ImportList(string name, HeaderStruct header, bool showProgress = false)
        {
            if (!IsConnected()) return null;
            List<byte[]> dataFromController = null;
            bool unknowNRow = false;
            int rowCount = header.RowCount;
            // A RowCount of 0 means the length is unknown. In that case up to 2000 rows are read,
            // and reading stops at a row whose first byte is 0xEE; that row is not added to the
            // list.
            if (rowCount == 0)
            {
                rowCount = 2000;
                unknowNRow = true;
            }
            if (SendAndRetry(name, header, null))
            {
                int errorRow = 0;
                dataFromController = new List<byte[]>();
                // A failed read also uses up one pass of the loop. With a known count N, at most N
                // reads are made, and each failure leaves the list one row shorter than N.
                for (int i = 0; i < rowCount; i++)
                {
                    if (showProgress)
                    {
                        Globals.glForm1.SetStatusBar(i, rowCount);
                    }
                    byte[] rowFromController = Receive(true);
                    if (rowFromController != null)
                    {
                        // errorRow counts consecutive failures only; any good row sets it back to
                        // zero.
                        errorRow = 0;
                        if (unknowNRow && rowFromController[0] == 0xEE)
                        {
                            log.InfoFormat("{0}: Last row {1} was successfully received.", name, i + 1);
                            break;
                        }
                        dataFromController.Add(rowFromController);
                        log.InfoFormat("{0}: Row {1} was successfully received.", name, i + 1);
                    }
                    else
                    {
                        log.ErrorFormat("{0}: Row {1} failed to receive.", name, i + 1);
                        errorRow++;
                        // The sixth failure in a row throws away everything received so far and
                        // makes the result null.
                        if (errorRow > 5)
                        {
                            log.ErrorFormat("{0}: The maximum number of failures was reached, so the import has been stopped.", name, i + 1);
                            dataFromController = null;
                            break;
                        }
                    }
                }
            }
            else
            {
                log.ErrorFormat("{0}: Data import request failed to send.", name);
            }
            // Close runs whether or not the request could be sent.
            Close();
            return dataFromController;
        }


        /// <summary>
        /// The link is left open after this call; StopScan sends its header and then closes.
        /// </summary>
        public bool StartScan()
        {
            return SendAndRetry("Start scan", ComHeaders.GetFixedHeader(4), null);
        }

        public bool StopScan()
        {
            return SendAndRetryClose("Stop scan", ComHeaders.GetFixedHeader(5), null);
        }

        /// <summary>
        /// The module's encoded bytes go out as a single body row after the reply-scan header.
        /// </summary>
        public bool ReplyScan(configVar module)
        {
            List<byte[]> newBody = new List<byte[]>();
            newBody.Add(module.ToBytes());
            return SendAndRetryClose("OUT|Reply scan", ComHeaders.GetReplyScanHeader(module), newBody);
        }

        public byte[] ImportConfig(configVar module)
        {
            return ImportOne("IN|Module config|" + module.Adres, ComHeaders.GetImportConfigHeader(module));
        }

        public bool ExportConfig(configVar module)
        {
            List<byte[]> newBody = new List<byte[]>();
            newBody.Add(module.ToBytes());
            return SendAndRetryClose("OUT|Module config|" + module.Adres, ComHeaders.GetExportConfigHeader(module), newBody);
        }

        /// <summary>
        /// The header is built before Adres is overwritten, so it comes from the module's current
        /// address while the body carries the new one. The module object keeps the new address even
        /// if the send fails.
        /// </summary>
        public bool ChangeAddress(configVar module, byte newAddress)
        {
            var header = ComHeaders.GetExportConfigHeader(module);
            module.Adres = newAddress;
            var newBody = new List<byte[]>();
            newBody.Add(module.ToBytes());
            return SendAndRetryClose("OUT|Change address", header, newBody);
        }

        public byte[] Discover(int address)
        {
            return ImportOne("IN|Module discover|" + address, ComHeaders.GetDiscoverHeader(address));
        }

        public List<byte[]> ImportOutputConfig(configVar module)
        {
            return ImportList("IN|Output config|" + module.ToString(), ComHeaders.GetImportOutputConfigHeader(module));
        }

        public bool ExportOutputConfig(configVar module)
        {
            List<byte[]> newBody = module.OutputsToBytes();
            // A batch of 0 makes SendBatch send the whole output list as one chunk.
            return SendBatch("OUT|Output config|" + module.ToString(), ComHeaders.GetExportOutputConfigHeader(module), newBody, 0);
        }

        public List<byte[]> ImportOutputNames(configVar module)
        {
            return ImportList("IN|Output names|" + module.ToString(), ComHeaders.GetImportOutputNamesHeader(module));
        }

        public bool ExportOutputNames(configVar module)
        {
            List<byte[]> newBody = module.OutputNamesToBytes();
            return SendBatch("OUT|Output names|" + module.ToString(), ComHeaders.GetExportOutputNamesHeader(module), newBody, 0);
        }

        public List<byte[]> ImportInputActions(configVar module)
        {
            return ImportList("IN|Input actions|" + module.ToString(), ComHeaders.GetImportInputActionsHeader(module));
        }

        public bool ExportInputActions(configVar module)
        {
            List<byte[]> newBody = module.InputActionsToBytes();
            return SendBatch("OUT|Input actions|" + module.ToString(), ComHeaders.GetExportInputActionsHeader(module), newBody, 0);
        }

        public List<byte[]> ImportGroupNames()
        {
            return ImportList("IN|Group names", ComHeaders.GetImportGroupNamesHeader(), true);
        }

        public bool ExportGroupNames(List<byte[]> groupNames)
        {
            return SendBatch("OUT|Group Names", ComHeaders.GetExportGroupNamesHeader(), groupNames, 8, true, true);
        }

        public bool StartButtonScan()
        {
            return SendAndRetry("Start button scan", ComHeaders.GetFixedHeader(32), null);
        }

        public bool StopButtonScan()
        {
            return SendAndRetryClose("Stop button scan", ComHeaders.GetFixedHeader(33), null);
        }

        /// <summary>
        /// Reads the button config rows and then the name rows, asking for as many names as config
        /// rows arrived, and joins each pair into one array. A failed read or a count mismatch
        /// gives null.
        /// </summary>
        public List<byte[]> ImportMasterButtons()
        {
            List<byte[]> dataFromController = null;
            List<byte[]> dataConfig = ImportList("IN|Buttons config|Master", ComHeaders.GetImportMasterButtonsConfigHeader());
            if (dataConfig == null) return dataFromController;
            List<byte[]> dataNames = ImportList("IN|Buttons names|Master", ComHeaders.GetImportMasterButtonsNamesHeader(dataConfig.Count));
            if (dataNames == null) return dataFromController;
            if (dataConfig.Count == dataNames.Count)
            {
                dataFromController = new List<byte[]>();
                for (int i = 0; i < dataConfig.Count; i++)
                {
                    // Each entry is the config bytes followed directly by the name bytes at the
                    // same index.
                    dataFromController.Add(dataConfig[i].Concat(dataNames[i]).ToArray());
                }
            }
            return dataFromController;
        }

        /// <summary>
        /// Both exports run even when the config export fails, because both calls come before the
        /// check; the result is true only when both succeed.
        /// </summary>
        public bool ExportMasterButtons()
        {
            List<byte[]> newBody = datas.MasterButtonsToBytes();
            bool configSuccess = SendBatch("OUT|Button config|Master", ComHeaders.GetExportMasterButtonsConfigHeader(newBody.Count), newBody, 8);
            List<byte[]> newBody2 = datas.MasterButtonNamesToBytes();
            bool namesSuccess = SendBatch("OUT|Button names|Master", ComHeaders.GetExportMasterButtonsNamesHeader(newBody2.Count), newBody2, 8);
            if (!configSuccess || !namesSuccess)
            {
                return false;
            }
            return true;
        }

        public List<byte[]> ImportModuleButtons(configVar module)
        {
            List<byte[]> dataFromController = null;
            List<byte[]> dataConfig = ImportList("IN|Buttons config|" + module.ToString(), ComHeaders.GetImportButtonsConfigHeader(module));
            if (dataConfig == null) return dataFromController;
            List<byte[]> dataNames = ImportList("IN|Buttons names|" + module.ToString(), ComHeaders.GetImportButtonsNamesHeader(module, dataConfig.Count));
            if (dataNames == null) return dataFromController;
            if (dataConfig.Count == dataNames.Count)
            {
                dataFromController = new List<byte[]>();
                for (int i = 0; i < dataConfig.Count; i++)
                {
                    dataFromController.Add(dataConfig[i].Concat(dataNames[i]).ToArray());
                }
            }
            return dataFromController;
        }

        /// <summary>
        /// Works like ExportMasterButtons but takes rows from the module and builds headers for
        /// that module.
        /// </summary>
        public bool ExportModuleButtons(configVar module)
        {
            List<byte[]> newBody = module.ButtonsToBytes();
            bool configSuccess = SendBatch("OUT|Button config|" + module.ToString(), ComHeaders.GetExportButtonsConfigHeader(module, newBody.Count), newBody, 8);
            List<byte[]> newBody2 = module.ButtonNamesToBytes();
            bool namesSuccess = SendBatch("OUT|Button names|" + module.ToString(), ComHeaders.GetExportButtonsNamesHeader(module, newBody2.Count), newBody2, 8);
            if (!configSuccess || !namesSuccess)
            {
                return false;
            }
            return true;
        }

        public List<byte[]> ImportMoodNames()
        {
            return ImportList("IN|Mood names", ComHeaders.GetImportMoodNamesHeader(), true);
        }

        public bool ExportMoodNames(List<byte[]> moodNames)
        {
            return SendBatch("OUT|Mood Names", ComHeaders.GetExportMoodNamesHeader(), moodNames, 8, true, true);
        }

        public List<byte[]> ImportMood(int moodIndex)
        {
            return ImportList("IN|Mood config|Mood " + moodIndex, ComHeaders.GetImportMoodConfigHeader(moodIndex));
        }

        public bool ExportMood(int moodIndex, List<byte[]> moodActions)
        {
            // Uses SendBatch's default chunk size of 8 rows and shows no progress.
            return SendBatch("OUT|Moods config|Mood " + moodIndex, ComHeaders.GetExportMoodConfigHeader(moodIndex), moodActions);
        }

        public bool ExportMoodsSelfLearning(configVar module, byte[] moodsSelfLearning)
        {
            var newData = new List<byte[]>();
            newData.Add(moodsSelfLearning);
            return SendAndRetryClose("OUT|Moods self learning|" + module.ToString(), ComHeaders.GetExportMoodsSelfLearningHeader(module), newData);
        }

        /// <summary>
        /// Addresses from 1 up to MaxNumberOfModules get a header for that address, and any higher
        /// address is sent with header address 0. An address of 0 or below sends nothing and
        /// returns false.
        /// </summary>
        public bool SendAction(MaxTool.Data.Action.ActionSimple action)
        {
            if (action.Address > 0 && action.Address <= datas.MaxNumberOfModules)
            {
                HeaderStruct header = ComHeaders.GetActionHeader(action.Address);
                List<byte[]> newBody = new List<byte[]>();
                // Only the first 8 bytes of the action's encoding go out, as the single body row.
                newBody.Add(action.ToBytes().Take(8).ToArray());
                return SendAndRetryClose("Action", header, newBody);
            }
            else if (action.Address > datas.MaxNumberOfModules)
            {
                HeaderStruct header = ComHeaders.GetActionHeader(0);
                List<byte[]> newBody = new List<byte[]>();
                newBody.Add(action.ToBytes().Take(8).ToArray());
                return SendAndRetryClose("Action", header, newBody);
            }
            return false;
        }

        /// <summary>
        /// Reads one installation reply and treats it as a bitmap: bit j of byte i marks module
        /// number i*8+j+1. The result is an empty list when no reply arrives.
        /// </summary>
        public List<int> ImportInstallation()
        {
            byte[] dataFromController = ImportOne("IN|Installation", ComHeaders.GetImportInstallationHeader());
            List<int> modules = new List<int>();
            if (dataFromController != null)
            {
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // Bit positions at or beyond MaxNumberOfModules are skipped, so at most
                        // 128 modules can be reported, and bytes whose bits are all past the limit
                        // are never read.
                        if (i * 8 + j < datas.MaxNumberOfModules)
                        {
                            // Example: byte 0 = 0x05 has bits 0 and 2 set, which gives modules 1
                            // and 3; bit 0 of byte 1 gives module 9.
                            if ((dataFromController[i] & (1 << j)) > 0)
                            {
                                modules.Add(i * 8 + j + 1);
                            }
                        }
                    }
                }
            }
            return modules;
        }

        /// <summary>
        /// The whole array is sent as one body row, with no batching.
        /// </summary>
        public bool ExportInstallation(byte[] installedModules)
        {
            List<byte[]> newBody = new List<byte[]>();
            newBody.Add(installedModules);
            return SendAndRetryClose("OUT|Installation", ComHeaders.GetExportInstallationHeader(), newBody);
        }

        public byte[] ImportStatus(byte address)
        {
            return ImportOne("IN|Module status|" + address, ComHeaders.GetStatusHeader(address));
        }

        public List<byte[]> ImportProgNames()
        {
            return ImportList("IN|Prog names", ComHeaders.GetImportProgNamesHeader(), true);
        }

        public bool ExportProgNames(List<byte[]> progNames)
        {
            return SendBatch("OUT|Prog Names", ComHeaders.GetExportProgNamesHeader(), progNames, 8, true, true);
        }

        public List<byte[]> ImportProgConfig()
        {
            return ImportList("IN|Prog config", ComHeaders.GetImportProgConfigHeader(), true);
        }

        public bool ExportProgConfig(List<byte[]> progConfig)
        {
            return SendBatch("OUT|Prog config", ComHeaders.GetExportProgConfigHeader(), progConfig, 8, true, true);
        }

        public List<byte[]> ImportTempsfeerNames()
        {
            return ImportList("IN|Tempsfeer names", ComHeaders.GetImportTempsfeerNamesHeader(), true);
        }

        public bool ExportTempsfeerNames(List<byte[]> names)
        {
            return SendBatch("OUT|Tempsfeer Names", ComHeaders.GetExportTempsfeerNamesHeader(), names, 8, true, true);
        }

        public byte[] AmbianceImportInstallation(byte address)
        {
            byte[] dataFromController = ImportOne("IN|Ambiance Installation", ComHeaders.GetAmbianceImportInstallationHeader(address));
            return dataFromController;
        }

        public List<byte[]> AmbianceImportGroupNames(byte address)
        {
            return ImportList("IN|Ambiance Group names", ComHeaders.GetAmbianceImportGroupNamesHeader(address), true);
        }

        public List<byte[]> AmbianceImportMoodNames(byte address)
        {
            return ImportList("IN|Ambiance Mood names", ComHeaders.GetAmbianceImportMoodNamesHeader(address), true);
        }

        public List<byte[]> AmbianceImportMood(byte address, int moodIndex)
        {
            return ImportList("IN|Ambiance Mood config|Mood " + moodIndex, ComHeaders.GetAmbianceImportMoodConfigHeader(address, moodIndex));
        }

        public List<byte[]> ImportConditionConfig()
        {
            return ImportList("IN|Condition config", ComHeaders.GetImportConditionConfigHeader(), true);
        }

        public bool ExportConditionConfig(List<byte[]> conditions)
        {
            return SendBatch("OUT|Condition config", ComHeaders.GetExportConditionConfigHeader(), conditions, 8, true, true);
        }

        public List<byte[]> ImportConditionNames()
        {
            return ImportList("IN|Condition names", ComHeaders.GetImportConditionNamesHeader(), true);
        }

        public bool ExportConditionNames(List<byte[]> conditionNames)
        {
            return SendBatch("OUT|Condition names", ComHeaders.GetExportConditionNamesHeader(), conditionNames, 8, true, true);
        }

        /// <summary>
        /// Static, so a value set through SetKeepAlive on any instance is seen by every
        /// TerminalCom.
        /// </summary>
        protected static bool keepAlive = false;
    }
}
