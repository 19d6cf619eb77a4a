/*
 * Declares what a KNX backend offers the program: DALI gateway addressing, fault reading,
 * grouping, sensor slots, snapshot and replace, plus raw KNX memory and property access. A gateway
 * is passed either as a DaliGatewayInformation object or as separate ediGuid, ediParameters and
 * address strings. Every method except GetDaliDeviceFault wraps its result in FunctionRT<T>.
 * Memory and property access each have an open call returning OpenConnectionResult and a close
 * call, with reads and writes naming the device only by its physical address string.
 */
using System.Collections.Generic;
using COM;

namespace FALCON
{
    public interface IKnxInterface
    {
        /// <summary>
        /// actionValue defaults to 0, so callers that pass only an action compile without it.
        /// </summary>
        FunctionRT<bool> SendActionToDaliDevice(DaliGatewayInformation dgwInformation, int daliDeviceNo, Enumerations.OpticFeedBackAction action, int actionValue = 0);
        FunctionRT<List<DaliDeviceInformation>> AddressingDaliGateway(DaliGatewayInformation dgwInformation, Enumerations.AddressingType type, bool isReadFaultInformationFromGateway);
        FunctionRT<List<DaliDeviceInformation>> ReadFaultInformationFromDaligateway(DaliGatewayInformation dgwInformation);
        FunctionRT<bool> StartOrStopTestInstallation(DaliGatewayInformation dgwInformation, bool isStart);
        FunctionRT<bool> SendBroadcastCommandToDaliGateway(DaliGatewayInformation dgwInformation, byte value);
        FunctionRT<bool> SwapDevices(DaliGatewayInformation dgwInformation, int daliDeviceNo1, int daliDeviceNo2);
        FunctionRT<bool> ResolveConflictAddress(DaliGatewayInformation dgwInformation, int daliDeviceNo);
        /// <summary>
        /// Takes the gateway as raw strings rather than DaliGatewayInformation and reports status
        /// as a byte, so it can be called without a built gateway object.
        /// </summary>
        FunctionRT<byte> RandomAddressingStatus(string gatewayAddress, string ediGuid, string ediParameters, Enumerations.AddressingType type);
        FunctionRT<bool> AddDaliDeviceToGroup(DaliGatewayInformation dgwInformation, int daliDeviceNo, int channelNo);
        FunctionRT<bool> RemoveDaliDeviceFromGroup(DaliGatewayInformation dgwInformation, int daliDeviceNo, int channelNo);
        FunctionRT<bool> AddDaliSensorSlotNoToDaliSensor(DaliGatewayInformation dgwInformation, int daliDeviceNo, int channelNo);
        FunctionRT<bool> RemoveDaliSensorSlotNoFromDaliSensor(DaliGatewayInformation dgwInformation, int daliDeviceNo, int channelNo);
        FunctionRT<bool> SendActionToDaliGroup(DaliGatewayInformation dgwInformation, int daliGroupNo, int actionValue);
        /// <summary>
        /// The ReplaceInformation returned here is the same type that Replace takes, so a snapshot
        /// can be handed straight to Replace.
        /// </summary>
        FunctionRT<ReplaceInformation> TakeSnapshot(DaliGatewayInformation dgwInformation);
        FunctionRT<bool> Replace(DaliGatewayInformation dgwInformation, ReplaceInformation replaceInformation, bool isFactoryDefaults);
        FunctionRT<KNXConnectionIdentity> CreateKNXConnectionIdentityByFCM();
        /// <summary>
        /// Returns a plain List, not a FunctionRT, and takes a list of the same element type as
        /// input.
        /// </summary>
        List<DaliDeviceFaultInformation> GetDaliDeviceFault(string ediGuid, string ediParameters, string gatewayAddress, int ballastAddress, List<DaliDeviceFaultInformation> daliDeviceFaultInformationList);
        FunctionRT<List<DaliDeviceInformation>> ReadInitialValueFromField(string ediGuid, string ediParameters, string gatewayAddress, bool isReadFaultInformationFromGateway);
        FunctionRT<OpenConnectionResult> OpenMemoryAccess(string eduGuid, string ediParameters, string physicalAddress);
        /// <summary>
        /// The memory address and data are passed as strings, and changePhsicalAddress defaults to
        /// false.
        /// </summary>
        FunctionRT<bool> MemoryWrite(string knxDevicePhysicalAddress, string _sMemoryWriteMemAddress, string _sMemoryWriteData, bool _bMemoryWriteIsHex, bool changePhsicalAddress = false);
        /// <summary>
        /// The result is typed as object, so callers must cast it to the type they expect.
        /// </summary>
        FunctionRT<object> ReadMemory(string knxDevicePhysicalAddress, int startingAddress, int dataCount);
        FunctionRT<bool> CloseMemoryAccessConnection(string knxDevicePhysicalAddress);
        FunctionRT<bool> ResetRouter(string eduGuid, string ediParameters, string physicalAddress);
        FunctionRT<OpenConnectionResult> MyOpenConnection(string ediGuid, string ediParameters, string physicalAddress);
        FunctionRT<bool> MyPropertyWrite(string knxDevicePhysicalAddress, int ObjectIdx, int PropertyId, Enumerations.EIBPropertyDataType type, int Index, int Elements, GroupObjectValue Data);
        FunctionRT<object> MyPropertyRead(string knxDevicePhysicalAddress, int ObjectIdx, int PropertyId, Enumerations.EIBPropertyDataType type, int Index, int Elements);
        FunctionRT<bool> MyCloseConnection(string knxDevicePhysicalAddress);
        FunctionRT<int> ReadCodeVersion(string ediGuid, string ediParameters, string gatewayAddress);
        FunctionRT<int> GetKnxDeviceType(string ediGuid, string ediParameters, string gatewayAddress);
        /// <summary>
        /// The ref parameter lets an implementation hand a code version string back beside the
        /// device type. The overload on the line above has no such output.
        /// </summary>
        FunctionRT<int> GetKnxDeviceType(string ediGuid, string ediParameters, string gatewayAddress, ref string codeVersionn);
        FunctionRT<bool> SetSensorCalibration(string ediGuid, string ediParameters, string gatewayAddress, int daliSensorSlot, int calibrationValue);
        FunctionRT<int> GetSensorActualValue(string ediGuid, string ediParameters, string gatewayAddress, int daliSensorSlot);
    }
}
