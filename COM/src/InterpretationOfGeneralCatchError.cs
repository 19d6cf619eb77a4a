/*
 * Turns an error code string into a readable message by looking it up in a fixed table.
 * GetAllHresultStringValue builds the table as delimited strings, GetAllHresult splits each string
 * into an HResult holding id, text and code, and InterpretFanconHResult searches that list by code
 * and returns the message. The three methods are static and share no state, so they can be called
 * in any order. Failures are absorbed at every level: building or parsing problems produce empty
 * lists, and the lookup turns a miss or an exception into text, so callers get a string rather
 * than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace COM
{
    /// <summary>
    /// Holds only static methods and no fields; there is nothing to construct or initialize before
    /// calling the lookup.
    /// </summary>
    public class InterpretationOfGeneralCatchError
    {
        /// <summary>
        /// Lookup compares the given code to HResultCode as an exact, case-sensitive string, so
        /// "0xC0042A02" matches but "0xc0042a02" or a plain number does not.
        /// </summary>
        public static string InterpretFanconHResult(string Hresult)
        {
            // The try covers both building the table and searching it, so an exception from either
            // step ends up in the catch below as text instead of reaching the caller.
            try
            {
                // The full table is rebuilt and reparsed on every call; nothing is cached between
                // lookups.
                var HresultList = GetAllHresult();

                // If two entries ever shared a code, FirstOrDefault would return the one added
                // earlier.
                var HResult = HresultList.Where(element => element.HResultCode == Hresult).FirstOrDefault();
                // HResult is null when no entry carries the requested code. A null or empty
                // argument also lands here, because every parsed code is a non-empty string. For
                // example, "0xC0042A02" finds the ping entry and returns "Ping failed", while
                // "0xC0042A09" finds nothing and falls through to the fallback.
                if (HResult != null)
                {
                    // Only the message text is returned. The id and the code parsed alongside it
                    // are discarded here.
                    return HResult.MessageText;
                }
                else
                {
                    // The fallback is a fixed literal. A caller can tell a miss from a real
                    // message only by comparing against this exact string.
                    return "Hresult : NULL";
                }

            }
            catch (Exception ex)
            {
                // Any exception is turned into text as well, so callers always get a string back;
                // the message and inner exception are joined with the same 'ş' separator the table
                // uses.
                return ex.Message + "ş" + ex.InnerException;

            }

        }
        
        /// <summary>
        /// Parses each raw entry into an HResult. On any failure the whole result is an empty list,
        /// not a partial one, so one malformed entry makes every later lookup return the fallback
        /// text.
        /// </summary>
        public static List<HResult> GetAllHresult()
        {
            // Any exception raised while splitting or reading fields is caught here and is not
            // rethrown. InterpretFanconHResult therefore never sees parse errors; it only sees an
            // empty list.
            try
            {
                // The result is a new list on every call, so a caller that modifies it does not
                // affect later lookups.
                List<HResult> ListOfResult = new List<HResult>();
                // If the raw table builder returns an empty list, the loop below does nothing and
                // an empty result is returned without error.
                List<string> Split = GetAllHresultStringValue();

                // Entries are parsed in list order and added in that same order, so the
                // first-match rule in the lookup follows the order of the Add calls.
                foreach (var item in Split)
                {
                    // Each entry gets its own HResult instance; no object is reused across
                    // iterations.
                    HResult HResult = new HResult();
                    // Each entry must hold exactly the fields id, text and code, in that order,
                    // split on 'ş'. An entry with fewer than three parts throws an
                    // IndexOutOfRangeException on the index reads below.
                    var ListOfHresultFalconParameters = item.Split('ş');
                    // Field order is fixed by position: index 0 is the id, 1 the message, 2 the
                    // code. Reordering parts of an entry string swaps these properties silently.
                    HResult.MessageId = ListOfHresultFalconParameters[0];
                    // Parts after index 2 are never read. An entry with four or more parts still
                    // parses, with the extra parts dropped.
                    HResult.MessageText = ListOfHresultFalconParameters[1];
                    // The code is stored exactly as written, including the "0x" prefix and
                    // uppercase hex. The case-sensitive lookup compares against this stored form.
                    HResult.HResultCode = ListOfHresultFalconParameters[2];
                    // Entries are appended without checking for duplicate ids or codes.
                    ListOfResult.Add(HResult);
                }

                // This is reached only when every entry parsed cleanly. Trace for the first entry:
                // splitting "FALCON_E_UNKNOWNşFalcon unknown errorş0xC0042A01" gives MessageId
                // "FALCON_E_UNKNOWN", MessageText "Falcon unknown error" and HResultCode
                // "0xC0042A01".
                return ListOfResult;
            }
            catch (Exception ex)
            {
                // Entries already parsed before the failure are dropped together with the
                // exception.
                return new List<HResult>();
            }
        }

        /// <summary>
        /// Raw table as "IDştextşcode" strings. Message text must never contain 'ş' itself, or the
        /// parse would shift the code out of index 2.
        /// </summary>
        public static List<string> GetAllHresultStringValue()
        {
            // A fresh list is built on every call from the literals below.
            List<string> s = new List<string>();

            // Only list additions happen inside this try, so the catch at the end is the only path
            // that returns an empty table.
            try
            {
                // Every literal follows the pattern id, separator, message, separator, code. The
                // separator is the single character 'ş', which also appears in the split call and
                // in the exception text of the lookup.
                var trUnknown = "FALCON_E_UNKNOWNşFalcon unknown errorş0xC0042A01";
                var trPing = "FALCON_E_PINGşPing failedş0xC0042A02";
                var trErr1 = "FALCON_E_PHYSADDRREADşPhysical address read failedş0xC0042A03";
                var trErr2 = "FALCON_E_PHYSADDRWRITEşPhysical address write failedş0xC0042A04";
                // Slashes and colons inside the message are plain text to the parser and need no
                // escaping.
                var trErr3 = "FALCON_E_MULTIDEVPRGMODEşPhysical/Domain address write: more than one device in programming modeş0xC0042A05";
                var trErr4 = "FALCON_E_ADDRESSUSEDşPhysical/Domain address write: address already in use by another deviceş0xC0042A06";
                var trErr5 = "FALCON_E_DOMAINADDRREADşDomain address read failedş0xC0042A07";
                var trErr6 = "FALCON_E_DOMAINADDRWRITEşDomain address write failedş0xC0042A08";
                // The variable numbers do not follow the codes. trErr8 holds 0xC0042A0A, and no
                // trErr7 exists, so a code cannot be inferred from a variable name.
                var trErr8 = "FALCON_E_DOMAINADDRSELREADşDomain address selective read failedş0xC0042A0A";
                var trErr9 = "FALCON_E_DEVICE_NOT_EXISTşDevice does not existş0xC0042A0B";
                var trErr10 = "FALCON_E_DEV_AUTHENTICATIONşAuthentication failedş0xC0042A0C";
                var trErr11 = "FALCON_E_DEV_MASKREADşMask version read failedş0xC0042A0D";
                var trErr12 = "FALCON_E_DEV_MEM_ACC_DENIEDşMemory access deniedş0xC0042A0E";
                var trErr13 = "FALCON_E_DEV_CONF_TIMEOUTşManagement timeoutş0xC0042A0F";
                var trErr14 = "FALCON_E_NOCONNECTIONşNo connection availableş0xC0042A10";
                // The message text is returned exactly as written here, spelling included, so any
                // caller matching on message text depends on these literals.
                var trErr15 = "FALCON_E_CON_CLOSEDşConnection explicetly closedş0xC0042A11";
                // The message field here starts with a space, and that space is kept in the
                // returned MessageText.
                var trErr16 = "FALCON_E_CON_MODE_INVALIDş Connection: invalid mode An operation was requested which can not be done with current mode, e.g. trying to set the target address of a Connection object while a connection has already been openedş0xC0042A14";
                // Codes resume at 0xC0042A15 here.
                var trErr17 = "FALCON_E_GROUP_TIMEOUTşTimeout in wait of synchron callş0xC0042A15";
                var trErr18 = "FALCON_E_GROUP_WAITFAILEDşFail in wait of synchron callş0xC0042A16";
                var trErr19 = "FALCON_E_EDI_WRITEERRORşEDI write errorş0xC0042A17";
                var trErr20 = "FALCON_E_ADVISE_FAILEDşAdvise within Falcon component failedş0xC0042A18";
                var trErr21 = "FALCON_E_DEV_INDADDRşReading individual address from device failedş0xC0042A19";
                var trErr22 = "FALCON_E_DEV_DOMADDRşReading domain address from device failedş0xC0042A1A";
                // A comma inside the message stays inside field 1, because only 'ş' splits fields.
                var trErr23 = "FALCON_E_VERIFYşVerifying the data after beeing written has failed, write should be regarded as failedş0xC0042A1B";
                var trErr24 = "FALCON_E_INVALID_SAP_TABLEşFalcon invalid SAP tableş0xC0042A1C";
                var trErr25 = "FALCON_E_DEVICEALREADYINUSEşA connection to the device is already establishedş0xC0042A1D";
                var trErr26 = "FALCON_E_DEMOMODEşFalcon running in demo mode. Demo mode running time has expiredş0xC0042A1E";
                var trErr27 = "FALCON_E_SENDFAILEDşSending a message to the bus failedş0xC0042A1F";
                var trErr28 = "FALCON_E_NORESPONSEşNo response receivedş0xC0042A20";
                var trErr29 = "FALCON_E_USERMESSAGEINDEXşInvalid usermessage index specifiedş0xC0042A21";
                var trErr30 = "FALCON_E_ADCREADRESPONSEşInvalid channel number specified or ADC value overflowş0xC0042A22";
                var trErr31 = "FALCON_E_ADC_CHANNELşSpecified channel number is out of rangeş0xC0042A23";
                var trErr32 = "FALCON_E_ADC_READCOUNTşSpecified read count is out of rangeş0xC0042A24";
                var trErr33 = "FALCON_E_ASYNCSCANRUNNINGşAn asynchron individual address scan is already runningş0xC0042A25";
                var trErr34 = "FALCON_E_OPENDRIVERşOpen/Initialize of the driver failedş0xC0042A26";
                var trErr35 = "FALCON_E_EDIINITşOpen of EDI failedş0xC0042A27";
                var trErr36 = "FALCON_E_INVALIDOPENPARAMSşThe specified open parameter is invalidş0xC0042A28";
                var trErr37 = "FALCON_E_BADINDEXşEIB object or property doesn't exist or access is deniedş0xC0042A29";
                // Hex codes sort by value, not by how they read as text, so 0xC0042A30 follows
                // 0xC0042A29 here.
                var trErr38 = "FALCON_E_NODEVPRGMODEşPhysical/Domain address write: no device in programming modeş0xC0042A30";
                var trErr39 = "FALCON_E_LOCALGATEWAYINITşError while initializing local gatewayş0xC0042A31";
                var trErr40 = "FALCON_E_CANCELEDşThe operation has been canceled by the clientş0xC0042A32";
                var trErr41 = "FALCON_E_LICKEY_ALREADYINUSEşA connection with the same licence key is already open to another gateway, please use other licence keyş0xC0042A33";
                var trErr42 = "FALCON_E_RECONNECT_FAILEDşThe reconnect to a remote gateway (e.g. EIBlib/IP) failed or is currently in progress but has not succeeded yetş0xC0042A34";
                // Parentheses and digits in the text do not affect parsing. Only the code after
                // the last separator is used for matching.
                var trErr43 = "FALCON_E_INVALIDROUTINGCOUNTERşThe routing counter was out of range (0 to 7)ş0xC0042A35";
                var trErr44 = "FALCON_E_INVALIDPRIORITYşThe value of priority (enumeration) is not valid. It must one of the enumerator values defined in the Priority enumş0xC0042A36";
                var trErr45 = "FALCON_E_DOMAINADDRWRITE_VERIFYşVerifying the domain address after beeing written has failed, write should be regarded as failedş0xC0042A37";
                var trErr46 = "FALCON_E_PHYSADDRWRITE_VERIFYşVerifying the individual address after beeing written has failed, write should be regarded as failedş0xC0042A38";
                var trErr47 = "FALCON_E_INVALID_PROPDATATYPEşThe property data type was invalid. Maybe not a value from the enumeration or the devices property type is differentş0xC0042A39";
                var trErr48 = "FALCON_E_DEVICE_RESETşError during device resetş0xC0042A3A";
                var trErr49 = "FALCON_E_UNIQUENAME_VIOLATIONşThe connection name is not uniqueş0xC0042A3B";
                var trErr50 = "FALCON_E_OBJECT_ALREADY_IN_USEşThe object is already in use and the method must not be called twice on the systemş0xC0042A3C";
                var trErr51 = "FALCON_E_ADDRESSUSED_BY_LOCAL_GATEWAYşPhysical/Domain address write: address already in use by local deviceş0xC0042A3D";
                var trErr52 = "FALCON_E_CONNECTşThe connect to the remote gateway failed (e.g. after programming its individual address)ş0xC0042A3E";
                var trErr53 = "FALCON_E_DEVICERESET_VERIFYşThe reset of the remote gateway failed (e.g. after programming its individual address)ş0xC0042A3F";
                var trErr54 = "FALCON_E_PROPDATA_BYTECOUNTşThe number of bytes of the property response is not equal to that of the requested property data typeş0xC0042A40";
                var trErr55 = "FALCON_E_OPEN_IN_DIFFERENT_LAYERşThe local gateway is already in use with an incompatible modeş0xC0042A41";
                var trErr56 = "FALCON_E_ONLYDRIVERMODECONşThe property or method cannot be called with only opened drivermode connectionş0xC0042A42";
                var trErr57 = "FALCON_E_READLOCALINDADDRşError reading the local individual addressş0xC0042A43";
                var trErr58 = "FALCON_E_INTERNALCONNECTIONALREADYOPENşThe internal connection is already openedş0xC0042A44";
                var trErr59 = "FALCON_E_DRIVERNOTOPENşThe driver is not openş0xC0042A45";
                var trErr60 = "FALCON_E_TLALREADYOPENşTransportLayer Connection already openedş0xC0042A46";
                var trErr61 = "FALCON_E_USB_DEVICE_NOT_FOUNDşThe USB device could not be foundş0xC0042A47";
                var trErr62 = "FALCON_E_DEVICE_DISCONNECTEDşThe remote device has disconnectedş0xC0042A48";
                var trErr63 = "FALCON_E_INVALIDGROUPADDRESSşInvalid GroupAddress valueş0xC0042A49";
                // A '.' or ',' inside the text is harmless, because only 'ş' separates fields.
                var trErr64 = "FALCON_E_SERIAL_EDI_MORE_THAN_ONEşThe serial EDIs do not allow opening more than one bus connection via different serial ports, e.g. COM1 and COM2.This error is returned if a connection to another COM port is already open.ş0xC0042A4A";
                var trErr65 = "FALCON_E_BUSMONMODE_NOT_SUPPORTED_BY_EDIşThe EDIs does not support busmon mode connectionş0xC0042A4B";
                var trErr66 = "FALCON_E_HOST_NOT_FOUNDşThe host could not be found, e.g. DNS name could not be resolvedş0xC0042A4C";
                var trErr67 = "FALCON_E_OPEN_USB_DRIVERşThe USB driver could not be opened, e.g. there is no USB device connected to the computerş0xC0042A4D";
                // The trailing period before the separator becomes part of MessageText.
                var trErr68 = "FALCON_E_VERIFY_MODEşAlthough memory verify mode is enabled, the management server did not send a memory response apci after the memory write request.ş0xC0042A4E";
                var trErr69 = "FALCON_E_MAX_CONNECTIONS_REACHEDşThe tunneling server is available in general but does not accept more connections at this point of timeş0xC0042A4F";
                var trErr70 = "FALCON_E_REQUESTEDLAYER_NOT_SUPPORTED_BY_EDIşThe EDI does not support the requested layerş0xC0042A50";
                var trErr71 = "FALCON_E_MORE_THAN_ONE_DEVICE_WITH_SAME_IAşMore than one device exists with the same individual addressş0xC0042A51";
                var trErr72 = "FALCON_E_DEVICE_HAS_SAME_IAşThe device has already the individual addressş0xC0042A52";
                var trErr73 = "FALCON_E_DEVICE_CURRENT_IA_NOT_FOUNDşThe the current individual address could not be foundş0xC0042A53";

                // Only entries added to the list are searchable. Defining a new variable is not
                // enough; it must also be added here.
                s.Add(trUnknown);
                // Each Add puts one entry into the table. The finished list holds 74 entries:
                // trUnknown, trPing, trErr1 to trErr6, and trErr8 to trErr73.
                s.Add(trPing);
                s.Add(trErr1);
                s.Add(trErr2);
                s.Add(trErr3);
                s.Add(trErr4);
                s.Add(trErr5);
                s.Add(trErr6);
                // Codes are not contiguous: 0xC0042A09, 0xC0042A12, 0xC0042A13 and 0xC0042A2A
                // through 0xC0042A2F have no entries, so they resolve to the fallback text.
                s.Add(trErr8);
                s.Add(trErr9);
                s.Add(trErr10);
                s.Add(trErr11);
                s.Add(trErr12);
                s.Add(trErr13);
                s.Add(trErr14);
                s.Add(trErr15);
                // This entry's message keeps its leading space, because the parser does not trim
                // fields.
                s.Add(trErr16);
                s.Add(trErr17);
                s.Add(trErr18);
                s.Add(trErr19);
                s.Add(trErr20);
                s.Add(trErr21);
                s.Add(trErr22);
                s.Add(trErr23);
                s.Add(trErr24);
                s.Add(trErr25);
                s.Add(trErr26);
                s.Add(trErr27);
                s.Add(trErr28);
                s.Add(trErr29);
                s.Add(trErr30);
                s.Add(trErr31);
                s.Add(trErr32);
                s.Add(trErr33);
                s.Add(trErr34);
                s.Add(trErr35);
                s.Add(trErr36);
                s.Add(trErr37);
                s.Add(trErr38);
                s.Add(trErr39);
                // The Add calls follow the variable order. Inserting a new entry in the middle
                // changes which entry wins only if its code duplicates an existing one.
                s.Add(trErr40);
                s.Add(trErr41);
                s.Add(trErr42);
                s.Add(trErr43);
                s.Add(trErr44);
                s.Add(trErr45);
                s.Add(trErr46);
                s.Add(trErr47);
                s.Add(trErr48);
                s.Add(trErr49);
                s.Add(trErr50);
                s.Add(trErr51);
                s.Add(trErr52);
                s.Add(trErr53);
                s.Add(trErr54);
                s.Add(trErr55);
                s.Add(trErr56);
                s.Add(trErr57);
                s.Add(trErr58);
                s.Add(trErr59);
                s.Add(trErr60);
                s.Add(trErr61);
                s.Add(trErr62);
                s.Add(trErr63);
                // This entry's text contains periods and an embedded sentence, but it still splits
                // into exactly three parts.
                s.Add(trErr64);
                s.Add(trErr65);
                s.Add(trErr66);
                s.Add(trErr67);
                s.Add(trErr68);
                s.Add(trErr69);
                s.Add(trErr70);
                s.Add(trErr71);
                s.Add(trErr72);
                // The last entry, code 0xC0042A53. Codes above it resolve to the fallback text
                // unless new entries are added after this line.
                s.Add(trErr73);

                // List order matters only for duplicate codes, since lookup takes the first match.
                return s;
            }
            catch (Exception)
            {
                // An empty raw table leads GetAllHresult to return an empty list, and every lookup
                // then returns the fallback text.
                return new List<string>();
            }

        }
    }
}
