/*
 * Implements a TCP client connection, optionally wrapped in TLS, that reads incoming bytes on a
 * dedicated thread and passes them through a chain of filters to DataReceived subscribers.
 * Asynchronous reads land in buffer 0. The read callback appends them to whichever of buffers 1 or
 * 2 is active and pulses the monitor. ReadLoop wakes, swaps the active buffer, copies out the
 * filled one and runs ProcessData outside the lock. Writes are synchronous under the same lock on
 * this; SendThroughFilters wraps data through the filters in reverse order first. Connect or
 * ConnectWithTls must succeed before any write, and Shutdown or Disconnect stops the reader and
 * releases the socket.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

internal class TcpConnection
{
	/// <summary>
	/// Holds either the NetworkStream or an authenticated SslStream; it is null before connecting
	/// and after ReleaseResources, and OnReadCompleted treats null as closed.
	/// </summary>
	protected Stream stream;

	private AsyncCallback readCallback;

	private AsyncCallback writeCallback;

	/// <summary>
	/// Slot 0 is the BeginRead target, slots 1 and 2 alternate as accumulation buffers, and slot 3
	/// is referenced by spareBuffer.
	/// </summary>
	private byte[][] buffers;

	private int[] bufferCapacities;

	/// <summary>
	/// Parallel to buffers; an entry holds the number of pending bytes in that slot, while
	/// bufferCapacities holds its usable size.
	/// </summary>
	private int[] bufferLengths;

	private byte[] spareBuffer;

	/// <summary>
	/// Either 1 or 2; read callbacks append to this slot while ReadLoop drains the other.
	/// </summary>
	private int activeBuffer;

	private TcpClient tcpClient;

	private Thread readerThread;

	private bool stopRequested;

	/// <summary>
	/// Makes Close idempotent, so Shutdown followed by finalization runs it once.
	/// </summary>
	private bool closed;

	public event TcpConnection.DataReceivedHandler DataReceived;

	public event TcpConnection.ConnectionClosedHandler Disconnected;

	private List<ConnectionFilter> filters = new List<ConnectionFilter>();

	public TcpConnection()
	{
		// Each slot starts at 10000 bytes, so a single BeginRead fetches at most 10000 bytes.
		this.EnsureBuffer(0, 10000);
		this.EnsureBuffer(1, 10000);
		this.EnsureBuffer(2, 10000);
		this.EnsureBuffer(3, 10000);
		this.spareBuffer = this.buffers[3];
		this.readCallback = new AsyncCallback(this.OnReadCompleted);
		this.writeCallback = new AsyncCallback(this.OnWriteCompleted);
		this.SelectBuffer(1);
	}

	~TcpConnection()
	{
		this.Close(true);
	}

	/// <summary>
	/// The lock is released before StopReaderThread because that joins the reader, which must
	/// reacquire the lock after its Monitor.Wait; holding the lock during the join would block both
	/// threads.
	/// </summary>
	private void Close(bool finalizing)
	{
		lock (this)
		{
			if (this.closed)
			{
				return;
			}
			this.closed = true;
		}
		this.StopReaderThread();
		// During finalization the socket and stream objects may already be finalized, so they are
		// disposed only on an explicit close.
		if (!finalizing)
		{
			this.ReleaseResources();
		}
	}

	private void ReleaseResources()
	{
		lock (this)
		{
			this.readerThread = null;
			if (this.tcpClient != null)
			{
				this.tcpClient.Close();
				((IDisposable)this.tcpClient).Dispose();
			}
			this.tcpClient = null;
			if (this.stream != null)
			{
				this.stream.Close();
				this.stream.Dispose();
			}
			this.stream = null;
			// Once resources are released, the finalizer has nothing left to do.
			GC.SuppressFinalize(this);
		}
	}

	public void Shutdown()
	{
		this.Close(false);
	}

	/// <summary>
	/// Monitor locks are reentrant, so callers already holding the lock, such as ReadLoop, can read
	/// this safely.
	/// </summary>
	private bool StopRequested
	{
		get
		{
			bool result;
			lock (this)
			{
				result = this.stopRequested;
			}
			return result;
		}
	}

	/// <summary>
	/// Sets the flag and pulses so that a reader blocked in Monitor.Wait wakes and exits. Join is
	/// skipped on the reader thread itself, because a thread joining itself would never return.
	/// </summary>
	private void StopReaderThread()
	{
		if (this.readerThread == null)
		{
			return;
		}
		lock (this)
		{
			this.stopRequested = true;
			Monitor.Pulse(this);
		}
		if (Thread.CurrentThread != this.readerThread)
		{
			this.readerThread.Join();
		}
	}

	private void SelectBuffer(int index)
	{
		lock (this)
		{
			this.activeBuffer = index;
			this.bufferLengths[this.activeBuffer] = 0;
		}
	}

	private void SwapBuffer()
	{
		lock (this)
		{
			// Toggles between the two accumulation slots: 1 becomes 2, and any other value becomes
			// 1.
			this.activeBuffer = ((this.activeBuffer != 1) ? 1 : 2);
		}
	}

	/// <summary>
	/// Lazily creates the four-slot arrays, allocates an empty slot, or grows a short one while
	/// keeping its bytes at the same offsets; the recorded capacity is the requested one.
	/// </summary>
	private void EnsureBuffer(int index, int capacity)
	{
		lock (this)
		{
			byte[][] array = this.buffers;
			if (array == null)
			{
				this.buffers = new byte[4][];
				this.bufferLengths = new int[4];
				this.bufferCapacities = new int[4];
			}
			if (this.buffers.GetLength(0) < index)
			{
				this.buffers.SetValue(null, index);
			}
			byte[] array2 = this.buffers[index];
			if (array2 == null)
			{
				array2 = new byte[capacity];
				this.buffers[index] = array2;
				this.bufferLengths[index] = 0;
			}
			else if (array2.GetLength(0) < capacity)
			{
				byte[] array3 = new byte[capacity];
				array2.CopyTo(array3, 0);
				this.buffers[index] = array3;
			}
			this.bufferCapacities[index] = capacity;
		}
	}

	/// <summary>
	/// Runs on I/O completion while holding the lock, so it cannot interleave with ReadLoop's
	/// swap-and-copy or with writes.
	/// </summary>
	private void OnReadCompleted(IAsyncResult result)
	{
		try
		{
			lock (this)
			{
				if (this.stream == null)
				{
					return;
				}
				// A result of 0 means the remote side closed the stream, which leads to the
				// disconnect branch below.
				int num = this.stream.EndRead(result);
				if (num > 0)
				{
					// Pulsing before copying is harmless, because the waiting reader cannot resume
					// until this lock block ends.
					Monitor.Pulse(this);
					// For example, with 9800 bytes pending and 500 new ones, 10300 exceeds 10000,
					// so the slot grows to 9800 + 500 + 256 = 10556.
					if (this.bufferCapacities[this.activeBuffer] < this.bufferLengths[this.activeBuffer] + num)
					{
						this.EnsureBuffer(this.activeBuffer, this.bufferLengths[this.activeBuffer] + num + 256);
					}
					Array.Copy(this.buffers[0], 0, this.buffers[this.activeBuffer], this.bufferLengths[this.activeBuffer], num);
					this.bufferLengths[this.activeBuffer] += num;
					// A read that completes synchronously does not re-arm from its own callback.
					// Instead, the loop that issued it keeps calling BeginRead until a read is
					// left pending, and that read's asynchronous callback continues the chain.
					if (!result.CompletedSynchronously)
					{
						IAsyncResult asyncResult;
						do
						{
							asyncResult = this.stream.BeginRead(this.buffers[0], 0, this.buffers[0].Length, this.readCallback, null);
						}
						while (asyncResult.CompletedSynchronously);
					}
				}
				else if (!this.IsConnected && this.Disconnected != null)
				{
					ConnectionEventArgs e = new ConnectionEventArgs(false);
					this.Disconnected(this, e);
				}
			}
		}
		catch (IOException)
		{
			if (!this.IsConnected && this.Disconnected != null)
			{
				ConnectionEventArgs e2 = new ConnectionEventArgs(false);
				this.Disconnected(this, e2);
			}
		}
		catch
		{
		}
	}

	private void OnWriteCompleted(IAsyncResult result)
	{
	}

	/// <summary>
	/// Reader thread body. It first raises Disconnected with a ConnectionEventArgs built from true,
	/// whereas every other call site passes false.
	/// </summary>
	private void ReadLoop()
	{
		IAsyncResult asyncResult = null;
		ConnectionEventArgs args = new ConnectionEventArgs(true);
		TcpConnection.ConnectionClosedHandler handler = this.Disconnected;
		if (handler != null)
		{
			handler(this, args);
		}
		// Primes the read chain by issuing reads until one is left pending; it exits when there is
		// no stream or BeginRead throws.
		for (;;)
		{
			lock (this)
			{
				asyncResult = null;
				if (this.stream != null)
				{
					try
					{
						asyncResult = this.stream.BeginRead(this.buffers[0], 0, this.buffers[0].Length, this.readCallback, null);
					}
					catch (IOException)
					{
					}
					catch (ArgumentException)
					{
					}
					catch (ObjectDisposedException)
					{
					}
					catch (NotSupportedException)
					{
					}
				}
			}
			if (asyncResult == null)
			{
				break;
			}
			if (!asyncResult.CompletedSynchronously)
			{
				break;
			}
		}
		try
		{
			for (;;)
			{
				int num = this.activeBuffer;
				int num2 = 0;
				byte[] array;
				lock (this)
				{
					if (this.StopRequested)
					{
						break;
					}
					// Waits only when nothing is pending; a pulse from a read callback or from
					// StopReaderThread ends the wait.
					if (this.bufferLengths[this.activeBuffer] <= 0)
					{
						Monitor.Wait(this);
					}
					if (this.StopRequested)
					{
						break;
					}
					this.SwapBuffer();
					num2 = this.bufferLengths[num];
					// The pending bytes go into a fresh array so that later reads into the same
					// slot cannot overwrite what filters and handlers see.
					array = new byte[num2];
					Array.Copy(this.buffers[num], array, num2);
					this.bufferLengths[num] = 0;
				}
				try
				{
					// Runs outside the lock so read callbacks can keep appending while handlers
					// work; exceptions are swallowed to keep the loop alive.
					this.ProcessData(0, ref array, num2);
				}
				catch (Exception)
				{
				}
			}
		}
		catch (ThreadAbortException)
		{
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Recursive: the filter at filterIndex consumes the bytes and yields zero or more whole
	/// packets, each fed to the next filter. When the index reaches filters.Count, DataReceived is
	/// raised. For example, with filters A and B, A's packets go to B, and B's packets are raised
	/// at index 2.
	/// </summary>
	private void ProcessData(int filterIndex, ref byte[] data, int length)
	{
		List<ConnectionFilter> list = this.filters;
		lock (list)
		{
			if (filterIndex == this.filters.Count)
			{
				// With no filters, the data is trimmed to length before raising; otherwise the
				// packet from TakePacket is passed as is.
				if (filterIndex == 0)
				{
					byte[] array = new byte[length];
					Array.Copy(data, array, length);
					if (this.DataReceived != null)
					{
						DataReceivedEventArgs e = new DataReceivedEventArgs(array);
						this.DataReceived(this, e);
					}
				}
				else if (this.DataReceived != null)
				{
					DataReceivedEventArgs e2 = new DataReceivedEventArgs(data);
					this.DataReceived(this, e2);
				}
				return;
			}
			ConnectionFilter filter = this.filters[filterIndex];
			filter.Receive(ref data, length);
			while (filter.PacketCount > 0)
			{
				byte[] array2 = filter.TakePacket();
				this.ProcessData(filterIndex + 1, ref array2, array2.Length);
			}
		}
	}

	/// <summary>
	/// Writes the value big-endian: i = 0 shifts by 24. For example, 258 is sent as 00 00 01 02.
	/// </summary>
	public void WriteInt32(int value)
	{
		byte[] array = new byte[4];
		for (int i = 0; i < 4; i++)
		{
			int num = (array.GetLength(0) - 1 - i) * 8;
			array[i] = (byte)(value >> num & 255);
		}
		lock (this)
		{
			// EndWrite directly after BeginWrite blocks until completion, so the write is
			// effectively synchronous; the lock serializes writers with read callbacks.
			this.stream.EndWrite(this.stream.BeginWrite(array, 0, array.GetLength(0), this.writeCallback, null));
		}
	}

	public void WriteBytes(byte[] data)
	{
		lock (this)
		{
			this.stream.EndWrite(this.stream.BeginWrite(data, 0, data.GetLength(0), this.writeCallback, null));
		}
	}

	public void WriteByteList(List<byte> data)
	{
		this.WriteBytes(data.ToArray());
	}

	public void WriteByte(byte value)
	{
		byte[] array = new byte[1];
		array[0] = value;
		lock (this)
		{
			this.stream.EndWrite(this.stream.BeginWrite(array, 0, array.GetLength(0), this.writeCallback, null));
		}
	}

	/// <summary>
	/// Wraps from the last filter to the first, so with filters A and B the bytes sent are
	/// A.Wrap(B.Wrap(data)), mirroring receive order.
	/// </summary>
	public void SendThroughFilters(byte[] data)
	{
		for (int i = this.filters.Count; i > 0; i--)
		{
			data = this.filters[i - 1].Wrap(ref data);
		}
		this.WriteBytes(data);
	}

	public void AddFilter(ConnectionFilter filter)
	{
		this.filters.Add(filter);
	}

	public bool Connect(string host, int port)
	{
		return this.ConnectWithTls(host, port, false, "");
	}

	/// <summary>
	/// Connects synchronously under the lock and, for TLS, authenticates with targetHost as the
	/// expected server name. Any failure releases resources and returns false. The reader thread
	/// starts only if a DataReceived or Disconnected handler is attached at this point.
	/// </summary>
	public bool ConnectWithTls(string host, int port, bool useTls, string targetHost)
	{
		bool flag = false;
		bool flag2 = false;
		try
		{
			lock (this)
			{
				// Skips connecting once a stop has been requested; the final return then reports
				// false.
				if (!this.StopRequested)
				{
					this.tcpClient = new TcpClient(host, port);
					if (!useTls)
					{
						this.stream = this.tcpClient.GetStream();
					}
					else
					{
						SslStream sslStream = new SslStream(this.tcpClient.GetStream(), false, new RemoteCertificateValidationCallback(TcpConnection.ValidateServerCertificate), null);
						try
						{
							if (useTls)
							{
								sslStream.AuthenticateAsClient(targetHost);
							}
						}
						catch (AuthenticationException ex)
						{
							if (flag)
							{
								Console.WriteLine(StringLookup.Get(13409), ex.Message);
								if (ex.InnerException != null)
								{
									Console.WriteLine(StringLookup.Get(13394), ex.InnerException.Message);
								}
								Console.WriteLine(StringLookup.Get(13373));
							}
							sslStream.Close();
							this.ReleaseResources();
							bool result = false;
							return result;
						}
						catch (Exception ex2)
						{
							if (flag)
							{
								Console.WriteLine(StringLookup.Get(13409), ex2.Message);
								if (ex2.InnerException != null)
								{
									Console.WriteLine(StringLookup.Get(13394), ex2.InnerException.Message);
								}
								Console.WriteLine(StringLookup.Get(13325));
								Console.WriteLine(ex2.StackTrace);
							}
							sslStream.Close();
							this.ReleaseResources();
							bool result = false;
							return result;
						}
						if (flag)
						{
							Console.WriteLine(StringLookup.Get(11209));
							TcpConnection.DisplaySecurityLevel(sslStream);
							TcpConnection.DisplaySecurityServices(sslStream);
							TcpConnection.DisplayStreamProperties(sslStream);
							Console.WriteLine(StringLookup.Get(11209));
						}
						this.stream = sslStream;
					}
				}
			}
			if (this.DataReceived != null || this.Disconnected != null)
			{
				lock (this)
				{
					if (!this.StopRequested)
					{
						this.readerThread = new Thread(new ThreadStart(this.ReadLoop));
						this.readerThread.Name = StringLookup.Get(11162);
						this.readerThread.Start();
					}
				}
			}
		}
		catch (Exception ex3)
		{
			flag2 = true;
			if (flag)
			{
				Console.WriteLine(StringLookup.Get(11145), ex3.Message);
				if (ex3.InnerException != null)
				{
					Console.WriteLine(StringLookup.Get(13394), ex3.InnerException.Message);
				}
				Console.WriteLine(ex3.StackTrace);
			}
			bool result = false;
			return result;
		}
		if (flag2 && this.Disconnected != null)
		{
			ConnectionEventArgs e = new ConnectionEventArgs(false);
			this.Disconnected(this, e);
		}
		return !flag2 && !this.StopRequested;
	}

	/// <summary>
	/// Returns the first local certificate whose Issuer exactly matches an acceptable issuer,
	/// otherwise the first local certificate, or null when there are none.
	/// </summary>
	public static X509Certificate SelectClientCertificate(object sender, string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
	{
		if (acceptableIssuers != null && acceptableIssuers.Length != 0)
		{
			if (localCertificates != null)
			{
				if (localCertificates.Count > 0)
				{
					foreach (X509Certificate x509Certificate in localCertificates)
					{
						string issuer = x509Certificate.Issuer;
						if (Array.IndexOf<string>(acceptableIssuers, issuer) != -1)
						{
							return x509Certificate;
						}
					}
				}
			}
		}
		if (localCertificates != null)
		{
			if (localCertificates.Count > 0)
			{
				return localCertificates[0];
			}
		}
		return null;
	}

	/// <summary>
	/// Any policy error rejects the certificate, which makes AuthenticateAsClient throw an
	/// AuthenticationException.
	/// </summary>
	public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
	{
		if (sslPolicyErrors == SslPolicyErrors.None)
		{
			return true;
		}
		Console.WriteLine(StringLookup.Get(11098), sslPolicyErrors);
		return false;
	}

	private static void DisplaySecurityLevel(SslStream sslStream)
	{
		Console.WriteLine(StringLookup.Get(11075), sslStream.CipherAlgorithm, sslStream.CipherStrength);
		Console.WriteLine(StringLookup.Get(11050), sslStream.HashAlgorithm, sslStream.HashStrength);
		Console.WriteLine(StringLookup.Get(11027), sslStream.KeyExchangeAlgorithm, sslStream.KeyExchangeStrength);
		Console.WriteLine(StringLookup.Get(10996), sslStream.SslProtocol);
	}

	private static void DisplaySecurityServices(SslStream sslStream)
	{
		Console.WriteLine(StringLookup.Get(10982), sslStream.IsAuthenticated, sslStream.IsServer);
		Console.WriteLine(StringLookup.Get(10945), sslStream.IsMutuallyAuthenticated);
		Console.WriteLine(StringLookup.Get(10914), sslStream.IsSigned);
		Console.WriteLine(StringLookup.Get(10900), sslStream.IsEncrypted);
	}

	private static void DisplayStreamProperties(SslStream sslStream)
	{
		Console.WriteLine(StringLookup.Get(10882), sslStream.CanRead, sslStream.CanWrite);
		Console.WriteLine(StringLookup.Get(10857), sslStream.CanTimeout);
	}

	/// <summary>
	/// Poll in read mode reports true when data is waiting or the peer has closed. Readable with 0
	/// bytes available means closed, and not readable means still connected; a SocketException
	/// counts as disconnected.
	/// </summary>
	public bool IsConnected
	{
		get
		{
			bool result;
			try
			{
				if (this.tcpClient == null)
				{
					result = false;
				}
				else
				{
					Socket socket = this.tcpClient.Client;
					bool flag = socket.Poll(1, SelectMode.SelectRead) ? (socket.Available != 0) : true;
					result = flag;
				}
			}
			catch (SocketException)
			{
				result = false;
			}
			return result;
		}
	}

	/// <summary>
	/// The state is sampled before Close, since afterwards tcpClient is null. Disconnected fires
	/// only on a connected-to-disconnected transition.
	/// </summary>
	public void Disconnect()
	{
		bool flag = this.IsConnected;
		this.Close(false);
		if (flag && !this.IsConnected && this.Disconnected != null)
		{
			ConnectionEventArgs e = new ConnectionEventArgs(false);
			this.Disconnected(this, e);
		}
	}

	public delegate void DataReceivedHandler(object sender, DataReceivedEventArgs e);

	public delegate void ConnectionClosedHandler(object sender, ConnectionEventArgs e);
}
