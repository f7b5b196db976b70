using System;

namespace Commander
{
    // What the serial receive handler does with the next terminated reply.
    public enum Mode { startup, command, getMemory, torque, date }

    // Delegates through which the serial thread runs Form1's Add...Method methods on the UI thread.
    public delegate void AddDataDelegate(String myString);
    public delegate void AddTorque(String myString);
    public delegate void AddUnits(String myString);
    public delegate void AddTarget(String myString);
    public delegate void AddTolerance(String myString);
    public delegate void AddStatus(String myString);
    public delegate void AddLowLimit(String myString);
    public delegate void AddHighLimit(String myString);
    public delegate void AddTimeReceived(String myString);
    public delegate void AddLabel10(Boolean visible);
    public delegate void AddLabel11(Boolean visible);
    public delegate void AddLabelLL(Boolean visible);
    public delegate void AddLabelUL(Boolean visible);
    public delegate void AddEnd();
}
