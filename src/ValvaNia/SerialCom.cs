using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ValvaNia
{
  /// <summary>
  ///   Collect and offer all functionality to communicate with serial port devices.
  /// </summary>
  public class CSerialCom
  {
    /// <summary>
    ///   SerialPort object; pointer to one of the serial ports.
    /// </summary>
    private SerialPort m_SerialPort;

    /// <summary>
    ///   sign, that a process is still working.
    /// </summary>
    private bool m_bBusy;

    /******************************************************************************
    * constructor:
    ******************************************************************************/

    /// <summary>
    ///   constructor, initializes serial port object
    /// </summary>
    public CSerialCom()
    {
      this.m_SerialPort = new SerialPort();
      this.m_SerialPort.Parity = Parity.None;
      this.m_SerialPort.NewLine = "\r\n";
      this.m_SerialPort.StopBits = StopBits.Two;
      this.m_SerialPort.Handshake = Handshake.None;
      this.m_SerialPort.RtsEnable = true;
      this.m_SerialPort.ReadTimeout = 800;
    }

    /******************************************************************************
    * destructor
    ******************************************************************************/

    /// <summary>
    ///   destructor, frees resources used by this class.
    /// </summary>
    ~CSerialCom( )
    {
      this.ClosePort();
    }

    /******************************************************************************
    * OpenPort
    ******************************************************************************/

    /// <summary>
    ///   Opens the defined serial port.
    /// </summary>
    /// <param name="strPortName">string containing the port name</param>
    /// <param name="nBaudRate">uint containing the baud rate</param>
    /// <returns>bool value, which is true if the return value is OK</returns>
    public bool OpenPort(string strPortName, uint nBaudRate)
    {
      try
      {
        this.m_SerialPort.PortName = strPortName;
        this.m_SerialPort.BaudRate = (int)nBaudRate;
        this.m_SerialPort.Open();
        this.m_bBusy = false;
      }
      catch (Exception e)
      {
        this.m_bBusy = false;
        if (0x8007001F == unchecked((uint)e.HResult))
        {
          try
          {
            this.m_SerialPort.Open();
            return true;
          }
          catch (Exception)
          {
            // the second try failed as well: report the first error
          }
        }
        MessageBox.Show(e.ToString(), "", MessageBoxButtons.OK);
        return false;
      }
      return true;
    }

    /******************************************************************************
    * ClosePort
    ******************************************************************************/

    /// <summary>
    ///   Closes the defined serial port.
    /// </summary>
    /// <returns>bool value, which is true if the return value is OK</returns>
    public bool ClosePort()
    {
      this.m_SerialPort.Close();
      this.m_bBusy = false;
      return true;
    }

    /******************************************************************************
    * SendAndReceive
    ******************************************************************************/

    /// <summary>
    ///   Sends a string to the device, which is identified with the Terminator. The answer
    ///   will be read until a second Terminator symbol arrives.
    /// </summary>
    /// <param name="strAnswer">reference to answer string, which will contain the device answer.</param>
    /// <param name="strSendMsg">contains the message, which has to send to the device, inclusive
    /// termination symbol in the end.</param>
    /// <param name="Terminator">optional to make it able to wait for <br/> \0x0A or any other terminator sign 
    /// instead of normally \0x0D</param>
    /// <returns>bool value, which is true if the return value is OK</returns>
    public bool SendAndReceive(ref string strAnswer, string strSendMsg, int Terminator = 0x0D)
    {
      // first check, if a process is actual running. If yes - Error!
      if (m_bBusy)
      {
        return false;
      }
      m_bBusy = true;
      // first clear the buffer
      bool bIsReading = true;
      while (bIsReading)
      {
        try
        {
          this.m_SerialPort.ReadByte();
        }
        catch (TimeoutException)
        {
          // no bytes to read any more - ok.
          bIsReading = false;
        }
        catch (Exception e)
        {
          MessageBox.Show(e.ToString(), "", MessageBoxButtons.OK);
          m_bBusy = false;
          return false;
        }
      }
      // than send the message
      try
      {
        int mylen = strSendMsg.Length;
        var MyUnicDat = strSendMsg.ToCharArray(0, mylen);
        var buffer = new byte[1024];
        for (var i = 0; i < mylen; i++)
        {
          buffer[i] = (byte)MyUnicDat[i];
        }
        this.m_SerialPort.Write(buffer, 0, mylen);
      }
      catch (Exception e)
      {
        MessageBox.Show(e.ToString(), "", MessageBoxButtons.OK);
        m_bBusy = false;
        return false;
      }
      // wait for the terminating symbol
      try
      {
        bIsReading = true;
        while (bIsReading)
        {
          int i = this.m_SerialPort.ReadByte();
          if (0 != Terminator && Terminator == i)
          {
            bIsReading = false;
          }
          else
          {
            strAnswer = strAnswer + ((char)i).ToString();
          }
        }
      }
      catch (TimeoutException)
      {
        // timeout  also a breaking condition
        m_bBusy = false;
        if (0 < strAnswer.Length)
        {
          return true;
        }
        return false;
      }
      catch (Exception e)
      {
        MessageBox.Show(e.ToString(), m_SerialPort.PortName, MessageBoxButtons.OK);
        m_bBusy = false;
        return false;
      }
      m_bBusy = false;
      return true;
    }

    /******************************************************************************
    * SetRtsEnable
    ******************************************************************************/

    /// <summary>
    ///   Sets the RTS mode of the serial port.
    /// </summary>
    /// <param name="RtsIsOn">bool value defining the mode</param>
    public void SetRtsEnable(bool RtsIsOn)
    {
      this.m_SerialPort.RtsEnable = RtsIsOn;
    }
  }
}
