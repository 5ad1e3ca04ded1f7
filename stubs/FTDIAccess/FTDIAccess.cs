// Stands in for the FTDI D2XX driver (FTD2XX.DLL) and the Win32 event calls (kernel32) through which the
// serial ResponseCard receivers were reached. No FTDI device is attached here: the device count is 0
// (FT_OK), listing or opening a device answers FT_DEVICE_NOT_FOUND, every call on a handle answers
// FT_DEVICE_NOT_OPENED, and the event calls fail as Win32 does (null handle, WAIT_FAILED, FALSE).

public static class FTDIAccess
{
    private const int FT_OK = 0;
    private const int FT_DEVICE_NOT_FOUND = 2;
    private const int FT_DEVICE_NOT_OPENED = 3;
    private const int WAIT_FAILED = -1;

    public static int FT_Status;
    public static string FT_Description;

    public struct FT_PROGRAM_DATA
    {
        public int Signature1;
        public int Signature2;
        public int Version;
    }

    public static int FT_GetNumberOfDevices(ref int NumberOfDevices, ref string Buffer, int Flags)
    {
        NumberOfDevices = 0;
        return FT_OK;
    }

    public static int FT_GetDeviceString(int Index, ref string Buffer, int Flags)
    {
        return FT_DEVICE_NOT_FOUND;
    }

    public static int FT_OpenByDescription(ref string Description, int Flags, ref int Handle)
    {
        Handle = 0;
        return FT_DEVICE_NOT_FOUND;
    }

    public static int FT_OpenByIndex(int Index, ref int Handle)
    {
        Handle = 0;
        return FT_DEVICE_NOT_FOUND;
    }

    public static int FT_EE_ReadEx(int Handle, ref FT_PROGRAM_DATA Data, ref string Manufacturer,
        ref string ManufacturerId, ref string Description, ref string SerialNumber)
    {
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_Close(int Handle)
    {
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_ResetDevice(int Handle)
    {
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_SetDataCharacteristics(int Handle, byte WordLength, byte StopBits, byte Parity)
    {
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_SetTimeouts(int Handle, int ReadTimeout, int WriteTimeout)
    {
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_SetBaudRate(int Handle, int BaudRate)
    {
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_Purge(int Handle, int Mask)
    {
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_Write_Bytes(int Handle, ref byte Buffer, int BytesToWrite, ref int BytesWritten)
    {
        BytesWritten = 0;
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_Read_Bytes(int Handle, ref byte Buffer, int BytesToRead, ref int BytesReturned)
    {
        BytesReturned = 0;
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_EE_UARead(int Handle, ref string UserArea, int Length, ref int BytesRead)
    {
        BytesRead = 0;
        return FT_DEVICE_NOT_OPENED;
    }

    public static int FT_SetEventNotification(int Handle, int Mask, int EventHandle)
    {
        return FT_DEVICE_NOT_OPENED;
    }

    public static int CreateEvent(int SecurityAttributes, int ManualReset, int InitialState, ref string Name)
    {
        return 0;
    }

    public static int WaitForMultipleObjects(int Count, ref int Handles, int WaitAll, int Milliseconds)
    {
        return WAIT_FAILED;
    }

    public static int SetEvent(int EventHandle)
    {
        return 0;
    }
}
