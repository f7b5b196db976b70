/*
 * Takes bytes from the serial port of a torque Checker and turns them into list lines, label text,
 * unit-button colours and, when excelFlag is set, spreadsheet rows. A chunk is either judged on
 * its own, when receiveFlag is set, or appended to RxBuffer until its last character is the
 * terminator of the selected Checker. That terminator is carriage return for the Z5 radio button
 * and line feed otherwise. Once a reply is complete, the mode field picks what happens to it: the
 * startup probe keeps it as strFullScale, command mode shows it unchanged, getMemory splits it
 * into one record per terminator, and torque mode parses a single reading. The handler runs on the
 * SerialPort event thread, so it reaches every control through Invoke while writing shared fields
 * such as RxBuffer, the str fields and rowNumber directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Commander
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Raised once per arrival of serial data. A reply may arrive spread over several events,
        /// so the buffered branch keeps RxBuffer across calls and empties it only when a terminated
        /// reply has been judged or an 'O' reply is dropped.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // ReadExisting returns whatever is waiting at this moment. That may be part of a
            // reply, a whole reply or several replies, and RxString holds only this chunk.
            RxString = serialPort1.ReadExisting();
            // The event can come after an earlier read has already taken the bytes; with nothing
            // read there is no last character to judge.
            if (RxString.Length == 0)
                return;
            // In receive mode the chunk is never added to RxBuffer. A chunk whose last character
            // is not the terminator is dropped. A chunk that ends in it is shown whole, even when
            // the reply began in an earlier chunk, so only its tail reaches the list.
            if (receiveFlag)
            {
                /*
                 * The Checker sends a Rx value when a cycle is done
                 * Rx value: MK3, MK2: 0x0a, Z5: 0x0d
                */
                int i = RxString.Length;
                // After this step i indexes the chunk's last character, so a 6-character chunk is
                // judged by RxString[5].
                --i;
                // The radio button picks the terminator here, not Z5Flag.
                if (radioButtonZ5.Checked)
                {// Z5 Checker
                    if (RxString[i] == 0x0d)
                    {
                        // OKFlag lets only the first terminated chunk through. Later ones are
                        // ignored until some chunk arrives while receiveFlag is clear, because
                        // that path resets OKFlag.
                        if (OKFlag == false)
                        {
                            OKFlag = true;
                            // strData is a form field that the other branches also overwrite, so
                            // the text is copied into it right before it is handed over.
                            strData = string.Copy(RxString);
                            // Control.Invoke blocks this thread until listBoxData's thread has run
                            // myDelegate with the text. myEnd is then run the same way, so the two
                            // always happen in that order.
                            listBoxData.Invoke(myDelegate, strData);
                            listBoxData.Invoke(myEnd);
                        }
                    }
                }
                else
                {// MKx Checker
                    // This is the same single-report gate as the Z5 case, with line feed (0x0a) as
                    // the end mark.
                    if (RxString[i] == 0x0a)
                    {
                        if (OKFlag == false)
                        {
                            OKFlag = true;
                            // As in the Z5 case, the whole chunk, terminator included, becomes the
                            // list line.
                            strData = string.Copy(RxString);
                            listBoxData.Invoke(myDelegate, strData);
                            listBoxData.Invoke(myEnd);
                        }
                    }
                }
            }
            else
            {
                // Any chunk seen outside receive mode re-arms the single report of the receive
                // branch above.
                OKFlag = false;
                // Chunks pile up here across events until one leaves the terminator as the
                // buffer's last character. For example, "12.5,ft" followed later by "-lbs,...\r"
                // forms one reply.
                RxBuffer += RxString;
                int i = RxBuffer.Length;
                // i now indexes RxBuffer's last character. The code below uses it to test for the
                // terminator and also as the upper bound of most field loops, so the terminator
                // itself is not copied into a field by those loops.
                --i;
                // Startup picks the terminator by Z5Flag instead of the radio button. The
                // radio-button block below still runs afterwards in the same call, and startup has
                // no case of its own in either switch there.
                if (mode == Mode.startup)
                {
                    if (Z5Flag)
                    {
                        if (RxBuffer[i] == 0x0d)
                        {
                            // startupFlag and strFullScale are set here but the buffer is not
                            // cleared. The terminator block below clears it only once
                            // radioButtonZ5 is checked; during the Select probe it is not, so
                            // buttonSelect_Click clears the buffer when the meter is found.
                            startupFlag = true;
                            strFullScale = string.Copy(RxBuffer);
                        }
                    }
                    else
                    {
                        // A line feed ends a non-Z5 startup reply. The whole buffer, terminator
                        // included, becomes strFullScale, and startupFlag records that such a
                        // reply was seen.
                        if (RxBuffer[i] == 0x0a)
                        {
                            startupFlag = true;
                            strFullScale = string.Copy(RxBuffer);
                        }
                    }
                }
                // Until the terminator arrives nothing is parsed, and the chunk simply waits in
                // RxBuffer for the next event.
                if (radioButtonZ5.Checked)
                {// Z5 Checker
                    if (RxBuffer[i] == 0x0d)
                    {
                        // A reply whose first character is 'O' is discarded with no parsing or
                        // display, whatever the mode.
                        if (RxBuffer[0] == 'O')
                        {// "OK" often comes from the Z5 Checker
                            RxBuffer = string.Copy("");
                        }
                        else
                        {
                            // The mode picks the parser. Mode.date, and any mode without a case
                            // such as startup, do nothing here, yet the buffer is still emptied
                            // after the switch.
                            switch (mode)
                            {
                                case Mode.command:
                                    // Command mode shows the raw reply, carriage return included,
                                    // as one list line.
                                    strData = string.Copy(RxBuffer);
                                    listBoxData.Invoke(myDelegate, strData);
                                    listBoxData.Invoke(myEnd);
                                    break;
                                case Mode.getMemory:
                                    // numberFlag and commaFlag turn on at the first digit of a
                                    // field and are cleared only after the whole buffer has been
                                    // walked. Once a digit has been seen in an earlier record, the
                                    // first comma therefore ends the memory number or torque of
                                    // later records too.
                                    bool commaFlag = false;
                                    bool numberFlag = false;
                                    // decimalFlag is set to false again at the start of every
                                    // record, so each record picks its own layout.
                                    bool decimalFlag;
                                    string str = string.Copy("");
                                    // k marks where the current record starts inside RxBuffer and
                                    // moves to just past each carriage return.
                                    int k = 0;
                                    int l;
                                    int j;
                                    // The buffer can hold many memory records, each ending in a
                                    // carriage return. j visits every character up to and
                                    // including the final terminator at index i.
                                    for (j = 0; j < i + 1; ++j)
                                    {
                                        char c = RxBuffer[j];
                                        str += c;
                                        if (c == 0x0d)
                                        {
                                            // numberOnceFlag is cleared at the start of every
                                            // record and set again only for memory number "99".
                                            // After the loop it is therefore true only if the last
                                            // record had that number.
                                            if (numberOnceFlag)
                                            {
                                                numberOnceFlag = false;
                                            }
                                            // The record is cut from k through j, so it keeps its
                                            // carriage return. For example, with k = 0 and the
                                            // terminator at j = 30, str has 31 characters and l =
                                            // 30 indexes that carriage return.
                                            str = RxBuffer.Substring(k, j - k + 1);
                                            l = str.Length;
                                            --l;
                                            // Every parsed field is emptied for each record, so a
                                            // field missing from this record cannot show the
                                            // previous record's value.
                                            string numberMemory = string.Copy("");
                                            strTorque = string.Copy("");
                                            strUnits = string.Copy("");
                                            strTarget = string.Copy("");
                                            strStatus = string.Copy("");
                                            strTolerance = string.Copy("");
                                            strTimeReceived = string.Copy("");
                                            strOnOff = string.Copy("");
                                            strLowLimit = string.Copy("");
                                            strHighLimit = string.Copy("");
                                            string tmpStr = string.Copy("");
                                            decimalFlag = false;
                                            int m;
                                            // The memory number runs until the first comma after a
                                            // digit. Characters before the first digit, commas
                                            // included, become part of it.
                                            for (m = 0; m < l; ++m)
                                            {
                                                if (str[m] >= '0' && str[m] <= '9')
                                                    numberFlag = true;
                                                if (numberFlag && str[m].Equals(','))
                                                    break;
                                                numberMemory += str[m]; // number memory
                                            }
                                            if (numberMemory == "99")
                                            {
                                                numberOnceFlag = true;
                                            }
                                            // m now points just past the separating comma, at the
                                            // first character of torque. k is kept in step, but
                                            // the following loops are driven by m.
                                            k = ++m;// increase Rx buffer index and store it to variable k
                                            // Torque is read like the memory number: a comma ends
                                            // it only once a digit has been seen, so a sign or
                                            // leading space stays in the field.
                                            for (; m < i; ++m)
                                            {
                                                if (str[m] >= '0' && str[m] <= '9')
                                                    commaFlag = true;
                                                if (commaFlag && str[m].Equals(','))
                                                    break;
                                                strTorque += str[m]; 
                                            }
                                            k = ++m;
                                            // Units run to the next comma with no digit test,
                                            // giving for example "ft-lbs".
                                            for (; m < i; ++m)
                                            {
                                                if (str[m].Equals(','))
                                                    break;
                                                strUnits += str[m]; 
                                            }
                                            k = ++m;
                                            // The on/off text drops every space, so " ON" is
                                            // stored as "ON".
                                            for (; m < i; ++m)
                                            {
                                                if (str[m].Equals(','))
                                                    break;
                                                if (str[m].Equals(' '))
                                                    continue;
                                                strOnOff += str[m]; 
                                            }
                                            k = ++m;
                                            // tolerance or lower limit torque
                                            for (; m < i; ++m)
                                            {
                                                if (str[m].Equals(','))
                                                    break;
                                                if (str[m].Equals('.'))
                                                    decimalFlag = true;
                                                tmpStr += str[m]; 
                                            }
                                            // A '.' anywhere in the fifth field switches the whole
                                            // record to the limit layout. "10" is taken as a
                                            // tolerance, with the next field as the target. "10.0"
                                            // is taken as the lower limit, with the next field as
                                            // the upper limit.
                                            if (decimalFlag)
                                                strLowLimit = string.Copy(tmpStr);
                                            else
                                                strTolerance = string.Copy(tmpStr);
                                            k = ++m;
                                            // The sixth field goes to the target or to the upper
                                            // limit, following the choice made on the fifth field.
                                            for (; m < i; ++m)
                                            {
                                                if (str[m].Equals(','))
                                                    break;
                                                if (!decimalFlag)
                                                    strTarget += str[m]; 
                                                else
                                                    strHighLimit += str[m]; 
                                            }
                                            k = ++m;
                                            // Status is kept only in the tolerance layout. With a
                                            // decimal point in the fifth field, these characters
                                            // are stepped over but strStatus stays empty.
                                            for (; m < i; ++m)
                                            {
                                                if (str[m].Equals(','))
                                                {
                                                    k = m + 1;
                                                    break;
                                                }
                                                if (!decimalFlag)
                                                    strStatus += str[m]; 
                                            }
                                            k = ++m;
                                            // The time runs up to the record's carriage return. In
                                            // this getMemory path the Checker's own time text is
                                            // kept.
                                            for (; m < i; ++m)
                                            {
                                                if (str[m].Equals('\r'))
                                                    break;
                                                strTimeReceived += str[m]; 
                                            }
                                            // The list line joins the fields with single spaces in
                                            // the order they arrived, for example "3 12.5 ft-lbs
                                            // ON 10 20.0 PASS" followed by the time text.
                                            if (!decimalFlag)
                                                strData = numberMemory + " " + strTorque + " " + strUnits + " " + strOnOff + " "
                                                    + strTolerance + " " + strTarget + " " + strStatus + " " + strTimeReceived;
                                            else
                                                strData = numberMemory + " " + strTorque + " " + strUnits + " " + strOnOff + " "
                                                    + strLowLimit + " " + strHighLimit + " " + strStatus + " " + strTimeReceived;
                                            listBoxData.Invoke(myDelegate, strData);// add list data
                                            listBoxData.Invoke(myEnd);
                                            // The next record begins right after this carriage
                                            // return.
                                            k = j + 1;// get recent Rx buffer index
                                            // Rows are written only while excelFlag is set. Each
                                            // record fills one row from columnNumber to
                                            // columnNumber + 7.
                                            if (excelFlag)
                                            {// excel file
                                                xlWorkSheet.Cells[rowNumber, columnNumber] = numberMemory;
                                                // The text format "@" is set before torque is
                                                // written so Excel keeps it as typed instead of
                                                // converting it to a number. A reading such as
                                                // "12.50" therefore keeps its trailing zero.
                                                xlWorkSheet.Cells[rowNumber, (columnNumber + 1)].NumberFormat = "@";
                                                xlWorkSheet.Cells[rowNumber, (columnNumber + 1)] = strTorque;
                                                xlWorkSheet.Cells[rowNumber, (columnNumber + 2)] = strUnits;
                                                xlWorkSheet.Cells[rowNumber, (columnNumber + 3)] = strOnOff;
                                                // Columns +4 and +5 hold tolerance and target in one
                                                // layout, and lower and upper limit in the other.
                                                // The same columns therefore carry differently meant
                                                // values from record to record.
                                                if (!decimalFlag)
                                                {// tolerance
                                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 4)] = strTolerance;
                                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 5)] = strTarget;
                                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 6)] = strStatus;
                                                }
                                                else
                                                { // lower limit/high limit
                                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 4)] = strLowLimit;
                                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 5)] = strHighLimit;
                                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 6)] = strStatus;
                                                }
                                                xlWorkSheet.Cells[rowNumber, (columnNumber + 7)] = strTimeReceived;
                                                // rowNumber advances only after a written row, so
                                                // the next record, even one from a later event,
                                                // lands on the following row.
                                                ++rowNumber;
                                            }
                                        }
                                    }
                                    // These flags are reset only here, after the whole buffer,
                                    // which is why they carry over between records as noted above.
                                    commaFlag = false;
                                    numberFlag = false;
                                    str = string.Copy("");
                                    break;
                                // Torque mode parses one reading from the whole buffer. It shows
                                // the reading in the labels and the list, and also in the sheet
                                // when excelFlag is set.
                                case Mode.torque:
                                    strTorque = string.Copy("");
                                    strUnits = string.Copy("");
                                    strTarget = string.Copy("");
                                    strStatus = string.Copy("");
                                    strTolerance = string.Copy("");
                                    strTimeReceived = string.Copy("");
                                    strOnOff = string.Copy("");
                                    strLowLimit = string.Copy("");
                                    strHighLimit = string.Copy("");
                                    string temp = string.Copy("");
                                    decimalFlag = false;
                                    // commaFlag does the job numberFlag does elsewhere: it turns
                                    // on at the first digit, and only after that does a comma end
                                    // the torque.
                                    commaFlag = false;
                                    str = string.Copy("");
                                    // strData first holds a copy of the raw reply for parsing. It
                                    // is overwritten with the formatted list line once every field
                                    // has been read.
                                    strData = string.Copy(RxBuffer);
                                    k = 0;
                                    // k walks the torque field. For "12.5,ft-lbs,
                                    // ON,10,20.0,PASS,t\r" it stops at the comma at index 4,
                                    // leaving strTorque = "12.5".
                                    for (; k < i; ++k)
                                    {
                                        if (strData[k] >= '0' && strData[k] <= '9')
                                            commaFlag = true;
                                        if (commaFlag && strData[k].Equals(','))
                                            break;
                                        strTorque += strData[k]; 
                                    }
                                    // j starts one past that comma. The units loop stops at the
                                    // next comma, index 11 in the example, giving "ft-lbs".
                                    j = ++k;
                                    for (; j < i; ++j)
                                    {
                                        if (strData[j].Equals(','))
                                            break;
                                        strUnits += strData[j]; 
                                    }
                                    // set button color, on the UI thread that owns the buttons
                                    buttonSetFtLb.Invoke((MethodInvoker)delegate
                                    {
                                        // When strUnits matches one of the six strings, that
                                        // button turns Aqua and the other five turn White. Units
                                        // matching none of them leave every colour as it was.
                                        // string.Compare here is case-sensitive, so "Ft-lbs" would
                                        // not match.
                                        if (string.Compare(strUnits, "ft-lbs") == 0)
                                        {
                                            buttonSetFtLb.BackColor = Color.Aqua;
                                            buttonSetInLb.BackColor = Color.White;
                                            buttonSetNM.BackColor = Color.White;
                                            buttonSetInOz.BackColor = Color.White;
                                            buttonSetcNM.BackColor = Color.White;
                                            buttonSetKgfm.BackColor = Color.White;
                                        }
                                        else if (string.Compare(strUnits, "in-lbs") == 0)
                                        {
                                            buttonSetFtLb.BackColor = Color.White;
                                            buttonSetInLb.BackColor = Color.Aqua;
                                            buttonSetNM.BackColor = Color.White;
                                            buttonSetInOz.BackColor = Color.White;
                                            buttonSetcNM.BackColor = Color.White;
                                            buttonSetKgfm.BackColor = Color.White;
                                        }
                                        else if (string.Compare(strUnits, "n-m") == 0)
                                        {
                                            buttonSetFtLb.BackColor = Color.White;
                                            buttonSetInLb.BackColor = Color.White;
                                            buttonSetNM.BackColor = Color.Aqua;
                                            buttonSetInOz.BackColor = Color.White;
                                            buttonSetcNM.BackColor = Color.White;
                                            buttonSetKgfm.BackColor = Color.White;
                                        }
                                        else if (string.Compare(strUnits, "in-oz") == 0)
                                        {
                                            buttonSetFtLb.BackColor = Color.White;
                                            buttonSetInLb.BackColor = Color.White;
                                            buttonSetNM.BackColor = Color.White;
                                            buttonSetInOz.BackColor = Color.Aqua;
                                            buttonSetcNM.BackColor = Color.White;
                                            buttonSetKgfm.BackColor = Color.White;
                                        }
                                        else if (string.Compare(strUnits, "cn-m") == 0)
                                        {
                                            buttonSetFtLb.BackColor = Color.White;
                                            buttonSetInLb.BackColor = Color.White;
                                            buttonSetNM.BackColor = Color.White;
                                            buttonSetInOz.BackColor = Color.White;
                                            buttonSetcNM.BackColor = Color.Aqua;
                                            buttonSetKgfm.BackColor = Color.White;
                                        }
                                        else if (string.Compare(strUnits, "Kg-cm") == 0)
                                        {
                                            buttonSetFtLb.BackColor = Color.White;
                                            buttonSetInLb.BackColor = Color.White;
                                            buttonSetNM.BackColor = Color.White;
                                            buttonSetInOz.BackColor = Color.White;
                                            buttonSetcNM.BackColor = Color.White;
                                            buttonSetKgfm.BackColor = Color.Aqua;
                                        }
                                    });
                                    // The code moves past the units comma to the on/off field,
                                    // which drops spaces as in getMemory. In the example " ON"
                                    // becomes "ON".
                                    k = ++j;
                                    for (; j < i; ++j)
                                    {
                                        if (strData[j].Equals(','))
                                            break;

                                        if (strData[j].Equals(' '))
                                            continue;
                                        strOnOff += strData[j]; 
                                    }
                                    k = ++j;
                                    // tolerance or lower limit torque
                                    for (; j < i; ++j)
                                    {
                                        if (strData[j].Equals(','))
                                            break;
                                        if (strData[j].Equals('.'))
                                            decimalFlag = true;
                                        temp += strData[j]; 
                                    }
                                    // In the example the fifth field "10" has no '.', so it
                                    // becomes the tolerance and "20.0" becomes the target. "10.0"
                                    // would have made it the lower limit, and the next field the
                                    // upper limit.
                                    if (decimalFlag)
                                    {
                                        strLowLimit = string.Copy(temp);
                                        // This block runs only while firstTimeFlag is clear. Once
                                        // it is set here, later readings do not call the label
                                        // delegates again, whatever their layout.
                                        if (firstTimeFlag == false)
                                        {
                                            firstTimeFlag = true;
                                            // The limit layout sends false to the label10 and
                                            // label11 delegates and true to the labelLL and
                                            // labelUL ones. The tolerance branch below sends the
                                            // opposite values.
                                            label10.Invoke(myLabel10, false);
                                            label11.Invoke(myLabel11, false);
                                            labelLL.Invoke(myLabelLL, true);
                                            labelUL.Invoke(myLabelUL, true);
                                        }
                                    }
                                    else
                                    {
                                        strTolerance = string.Copy(temp);
                                        if (firstTimeFlag == false)
                                        {
                                            firstTimeFlag = true;
                                            label10.Invoke(myLabel10, true);
                                            label11.Invoke(myLabel11, true);
                                            labelLL.Invoke(myLabelLL, false);
                                            label10.Invoke(myLabelUL, false);
                                        }
                                    }
                                    k = ++j;
                                    for (; j < i; ++j)
                                    {
                                        if (strData[j].Equals(','))
                                            break;
                                        if (!decimalFlag)
                                            strTarget += strData[j]; 
                                        else
                                            strHighLimit += strData[j]; 
                                    }
                                    k = ++j;
                                    // Unlike getMemory, torque mode keeps the status in both
                                    // layouts and drops its spaces, giving "PASS" in the example.
                                    for (; j < i; ++j)
                                    {
                                        if (strData[j].Equals(','))
                                        {
                                            k = j + 1;
                                            break;
                                        }
                                        if (strData[j].Equals(' '))
                                            continue;
                                        strStatus += strData[j]; 
                                    }
                                    k = ++j;
                                    // The time field is still walked, but its text is replaced on
                                    // the next line by the PC clock, formatted as
                                    // hours:minutes:seconds month/day/two-digit year.
                                    for (; j < i; ++j)
                                    {
                                        if (strData[j].Equals('\r'))
                                            break;
                                        strTimeReceived += strData[j]; 
                                    }
                                    strTimeReceived = DateTime.Now.ToString("HH:mm:ss MM/dd/yy");// the time is wrong sometimes
                                    // The list line keeps the order in which the Checker sent the
                                    // fields, without a memory number: "12.5 ft-lbs ON 10 20.0
                                    // PASS" followed by the PC time.
                                    if (!decimalFlag)
                                        strData = strTorque + " " + strUnits + " " + strOnOff + " "
                                            + strTolerance + " " + strTarget + " " + strStatus + " " + strTimeReceived;
                                    else
                                        strData = strTorque + " " + strUnits + " " + strOnOff + " "
                                            + strLowLimit + " " + strHighLimit + " " + strStatus + " " + strTimeReceived;
                                    listBoxData.Invoke(myDelegate, strData);// add list data
                                    listBoxData.Invoke(myEnd);
                                    // Each label is updated through its own Invoke, one after
                                    // another, and this thread waits for each before going on.
                                    labelTorque.Invoke(myTorque, strTorque);
                                    labelUnits.Invoke(myUnits, strUnits);
                                    if (!decimalFlag)
                                    {// tolerance
                                        labelTarget.Invoke(myTarget, strTarget);
                                        labelTolerance.Invoke(myTolerance, strTolerance);
                                        labelStatus.Invoke(myStatus, strStatus);
                                    }
                                    else
                                    { // lower limit/high limit
                                        // In the limit layout the target label shows the lower
                                        // limit and the tolerance label shows the upper limit.
                                        labelTarget.Invoke(myTarget, strLowLimit);
                                        labelTolerance.Invoke(myTolerance, strHighLimit);
                                        labelStatus.Invoke(myStatus, strStatus);
                                    }
                                    labelTimeReceived.Invoke(myTimeReceived, strTimeReceived);
                                    listBoxData.Invoke(myEnd);
                                    if (excelFlag)
                                    {// excel file
                                        // Torque-mode rows have no memory column, so each field
                                        // sits one column left of its getMemory place, with torque
                                        // written as text in columnNumber itself.
                                        xlWorkSheet.Cells[rowNumber, columnNumber].NumberFormat = "@";
                                        xlWorkSheet.Cells[rowNumber, columnNumber] = strTorque;
                                        xlWorkSheet.Cells[rowNumber, (columnNumber + 1)] = strUnits;
                                        xlWorkSheet.Cells[rowNumber, (columnNumber + 2)] = strOnOff;
                                        if (decimalFlag == false)
                                        {// decimalFlag == false: tolerance
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 3)] = strTolerance;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 4)] = strTarget;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 5)] = strStatus;
                                        }
                                        else
                                        {// decimalFlag == true: lower limit/high limit
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 3)] = strLowLimit;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 4)] = strHighLimit;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 5)] = strStatus;
                                        }
                                        xlWorkSheet.Cells[rowNumber, (columnNumber + 6)] = strTimeReceived;
                                        ++rowNumber;
                                    }
                                    break;
                                case Mode.date:
                                    break;
                            }
                            // The buffer is emptied after any terminated reply that reaches this
                            // point, whether parsed or not, so the next event starts a new reply.
                            RxBuffer = string.Copy("");
                        }
                    }
                }
                else
                {// MKx Checker
                    // Non-Z5 replies end in a line feed. The same modes are handled, but their
                    // fields are separated differently.
                    if (RxBuffer[i] == 0x0a)
                    {
                        switch (mode)
                        {
                            case Mode.command:
                                strData = string.Copy(RxBuffer);
                                listBoxData.Invoke(myDelegate, strData);
                                listBoxData.Invoke(myEnd);
                                break;
                            case Mode.getMemory:
                                bool commaFlag = false;
                                bool numberFlag = false;
                                string str = string.Copy("");
                                int k = 0;
                                int l;
                                int j;
                                // Each record here ends in a line feed. The cut below starts at k
                                // and stops just before the line feed, so any carriage return
                                // before it stays as the record's last character.
                                for (j = 0; j < i + 1; ++j)
                                {
                                    char c = RxBuffer[j];
                                    str += c;
                                    if (c == 0x0a)
                                    {
                                        if (numberOnceFlag)
                                        {
                                            numberOnceFlag = false;
                                        }
                                        // For example, with k = 0 and the line feed at j = 30,
                                        // Substring takes indexes 0 to 29 and l = 29.
                                        str = RxBuffer.Substring(k, j - k);
                                        l = str.Length;
                                        --l;
                                        string numberMemory = string.Copy("");
                                        strTorque = string.Copy("");
                                        strUnits = string.Copy("");
                                        strTarget = string.Copy("");
                                        strStatus = string.Copy("");
                                        strTolerance = string.Copy("");
                                        strTimeReceived = string.Copy("");
                                        int m;
                                        // In this format the memory number, and then the torque,
                                        // end at the first space after a digit instead of at a
                                        // comma.
                                        for (m = 0; m < l; ++m)
                                        {
                                            if (str[m] >= '0' && str[m] <= '9')
                                                numberFlag = true;
                                            if (numberFlag && str[m].Equals(' '))
                                                break;
                                            numberMemory += str[m]; // number memory
                                        }
                                        if (numberMemory == "99")
                                        {
                                            numberOnceFlag = true;
                                        }
                                        // m steps past that space. Torque then runs to the next
                                        // space after a digit, so a record shaped like "3 12.5
                                        // ft-lbs,..." gives "12.5".
                                        k = ++m;// increase Rx buffer index and store it to variable k
                                        for (; m < i; ++m)
                                        {
                                            if (str[m] >= '0' && str[m] <= '9')
                                                commaFlag = true;
                                            if (commaFlag && str[m].Equals(' '))
                                                break;
                                            strTorque += str[m]; 
                                        }
                                        k = ++m;
                                        // Units, target and tolerance each run to the next comma.
                                        // This format has no on/off field and no decimal-point
                                        // switch, so there is only one layout.
                                        for (; m < i; ++m)
                                        {
                                            if (str[m].Equals(','))
                                                break;
                                            strUnits += str[m]; 
                                        }
                                        k = ++m;
                                        for (; m < i; ++m)
                                        {
                                            if (str[m].Equals(','))
                                                break;
                                            strTarget += str[m]; 
                                        }
                                        k = ++m;
                                        for (; m < i; ++m)
                                        {
                                            if (str[m].Equals(','))
                                                break;

                                            strTolerance += str[m]; 
                                        }
                                        k = ++m;
                                        // Status ends at a comma, or at the first digit when no
                                        // comma separates it from the time. In that case k keeps
                                        // the digit's position and m steps back one, so the time
                                        // loop below, from m + 1, starts at that digit.
                                        for (; m < i; ++m)
                                        {
                                            if (str[m].Equals(','))
                                            {
                                                k = m + 1;
                                                break;
                                            }
                                            if (str[m] >= '0' && str[m] <= '9')
                                            {
                                                k = m;
                                                --m;
                                                break;
                                            }
                                            strStatus += str[m]; 
                                        }
                                        k = ++m;
                                        // The time runs to the carriage return. In this getMemory
                                        // path the Checker's own time text is kept.
                                        for (; m < i; ++m)
                                        {
                                            if (str[m].Equals('\r'))
                                                break;
                                            strTimeReceived += str[m]; 
                                        }
                                        // The list line has seven space-separated fields: memory,
                                        // torque, units, target, tolerance, status and time.
                                        strData = numberMemory + " " + strTorque + " " + strUnits + " " + strTarget + " "
                                            + strTolerance + " " + strStatus + " " + strTimeReceived;
                                        listBoxData.Invoke(myDelegate, strData);// add list data
                                        listBoxData.Invoke(myEnd);
                                        k = j + 1;// get recent Rx buffer index
                                        // Seven columns from columnNumber are written, with torque
                                        // given the text format first, and rowNumber then moves to
                                        // the next row.
                                        if (excelFlag)
                                        {// excel file
                                            xlWorkSheet.Cells[rowNumber, columnNumber] = numberMemory;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 1)].NumberFormat = "@";
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 1)] = strTorque;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 2)] = strUnits;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 3)] = strTarget;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 4)] = strTolerance;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 5)] = strStatus;
                                            xlWorkSheet.Cells[rowNumber, (columnNumber + 6)] = strTimeReceived;
                                            ++rowNumber;
                                        }
                                    }
                                    // These resets sit inside the character loop, so they run
                                    // after every character. Each record's field loops therefore
                                    // start with both flags false.
                                    commaFlag = false;
                                    numberFlag = false;
                                    str = string.Copy("");
                                }
                                break;
                            case Mode.torque:
                                // Only the six fields this format uses are emptied. The on/off and
                                // limit fields keep whatever they last held.
                                strTorque = string.Copy("");
                                strUnits = string.Copy("");
                                strTarget = string.Copy("");
                                strStatus = string.Copy("");
                                strTolerance = string.Copy("");
                                strTimeReceived = string.Copy("");
                                numberFlag = false;
                                str = string.Copy("");
                                strData = string.Copy(RxBuffer);
                                k = 0;
                                // Torque ends at the first space after a digit. For "12.5
                                // ft-lbs,20.0,10,PASS,t\r" it stops at index 4, leaving "12.5".
                                for (; k < i; ++k)
                                {
                                    if (strData[k] >= '0' && strData[k] <= '9')
                                        numberFlag = true;
                                    if (numberFlag && strData[k].Equals(' '))
                                        break;
                                    strTorque += strData[k]; 
                                }
                                // Units run from index 5 to the next comma, giving "ft-lbs" in the
                                // example.
                                j = ++k;
                                for (; j < i; ++j)
                                {
                                    if (strData[j].Equals(','))
                                        break;
                                    strUnits += strData[j]; 
                                }
                                // set button color, on the UI thread that owns the buttons
                                buttonSetFtLb.Invoke((MethodInvoker)delegate
                                {
                                    if (string.Compare(strUnits, "ft-lbs") == 0)
                                    {
                                        buttonSetFtLb.BackColor = Color.Aqua;
                                        buttonSetInLb.BackColor = Color.White;
                                        buttonSetNM.BackColor = Color.White;
                                        buttonSetInOz.BackColor = Color.White;
                                        buttonSetcNM.BackColor = Color.White;
                                        buttonSetKgfm.BackColor = Color.White;
                                    }
                                    else if (string.Compare(strUnits, "in-lbs") == 0)
                                    {
                                        buttonSetFtLb.BackColor = Color.White;
                                        buttonSetInLb.BackColor = Color.Aqua;
                                        buttonSetNM.BackColor = Color.White;
                                        buttonSetInOz.BackColor = Color.White;
                                        buttonSetcNM.BackColor = Color.White;
                                        buttonSetKgfm.BackColor = Color.White;
                                    }
                                    else if (string.Compare(strUnits, "n-m") == 0)
                                    {
                                        buttonSetFtLb.BackColor = Color.White;
                                        buttonSetInLb.BackColor = Color.White;
                                        buttonSetNM.BackColor = Color.Aqua;
                                        buttonSetInOz.BackColor = Color.White;
                                        buttonSetcNM.BackColor = Color.White;
                                        buttonSetKgfm.BackColor = Color.White;
                                    }
                                    else if (string.Compare(strUnits, "in-oz") == 0)
                                    {
                                        buttonSetFtLb.BackColor = Color.White;
                                        buttonSetInLb.BackColor = Color.White;
                                        buttonSetNM.BackColor = Color.White;
                                        buttonSetInOz.BackColor = Color.Aqua;
                                        buttonSetcNM.BackColor = Color.White;
                                        buttonSetKgfm.BackColor = Color.White;
                                    }
                                    else if (string.Compare(strUnits, "cn-m") == 0)
                                    {
                                        buttonSetFtLb.BackColor = Color.White;
                                        buttonSetInLb.BackColor = Color.White;
                                        buttonSetNM.BackColor = Color.White;
                                        buttonSetInOz.BackColor = Color.White;
                                        buttonSetcNM.BackColor = Color.Aqua;
                                        buttonSetKgfm.BackColor = Color.White;
                                    }
                                    else if (string.Compare(strUnits, "Kg-cm") == 0)
                                    {
                                        buttonSetFtLb.BackColor = Color.White;
                                        buttonSetInLb.BackColor = Color.White;
                                        buttonSetNM.BackColor = Color.White;
                                        buttonSetInOz.BackColor = Color.White;
                                        buttonSetcNM.BackColor = Color.White;
                                        buttonSetKgfm.BackColor = Color.Aqua;
                                    }
                                });
                                // Target and tolerance then each run to a comma, giving "20.0" and
                                // "10" in the example.
                                k = ++j;
                                for (; j < i; ++j)
                                {
                                    if (strData[j].Equals(','))
                                        break;
                                    strTarget += strData[j]; 
                                }
                                k = ++j;
                                for (; j < i; ++j)
                                {
                                    if (strData[j].Equals(','))
                                        break;
                                    strTolerance += strData[j]; 
                                }
                                k = ++j;
                                // Status ends at a comma, with k set just past it, or at the first
                                // digit, with k on that digit. A time written directly after the
                                // status therefore still starts at k.
                                for (; j < i; ++j)
                                {
                                    if (strData[j].Equals(','))
                                    {
                                        k = ++j;
                                        break;
                                    }
                                    if (strData[j] >= '0' && strData[j] <= '9')
                                    {
                                        k = j;
                                        break;
                                    }
                                    strStatus += strData[j]; 
                                }
                                // The time is walked from k up to a comma but is replaced by the
                                // PC clock on the next line, so this loop only moves j.
                                j = k;
                                for (; j < i; ++j)
                                {
                                    if (strData[j].Equals(','))
                                        break;
                                    strTimeReceived += strData[j]; 
                                }
                                strTimeReceived = DateTime.Now.ToString("HH:mm:ss MM/dd/yy");// the time is wrong sometimes
                                // This list line has no on/off or limit fields: torque, units,
                                // target, tolerance, status and time.
                                strData = strTorque + " " + strUnits + " " + strTarget + " "
                                    + strTolerance + " " + strStatus +" " + strTimeReceived;
                                // In this path myEnd runs once, after all the labels have been
                                // updated.
                                listBoxData.Invoke(myDelegate, strData);// add list data
                                labelTorque.Invoke(myTorque, strTorque);
                                labelUnits.Invoke(myUnits, strUnits);
                                labelTarget.Invoke(myTarget, strTarget);
                                labelTolerance.Invoke(myTolerance, strTolerance);
                                labelStatus.Invoke(myStatus, strStatus);
                                labelTimeReceived.Invoke(myTimeReceived, strTimeReceived);
                                listBoxData.Invoke(myEnd);
                                // Six columns from columnNumber are written, with torque given the
                                // text format first, and rowNumber then moves to the next row.
                                if (excelFlag)
                                {// excel file
                                    xlWorkSheet.Cells[rowNumber, columnNumber].NumberFormat = "@";
                                    xlWorkSheet.Cells[rowNumber, columnNumber] = strTorque;
                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 1)] = strUnits;
                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 2)] = strTarget;
                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 3)] = strTolerance;
                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 4)] = strStatus;
                                    xlWorkSheet.Cells[rowNumber, (columnNumber + 5)] = strTimeReceived;
                                    ++rowNumber;
                                }
                                break;
                            case Mode.date:
                                break;
                        }
                        // The buffer is emptied after every reply ending in a line feed, whatever
                        // the mode. In startup mode with the Z5 button unchecked, this also
                        // empties the reply just copied to strFullScale.
                        RxBuffer = string.Copy("");
                    }
                }
            }
        }
    }
}
