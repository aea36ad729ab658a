/*
 * Wraps a connected socket in an asynchronous read loop, reporting incoming bytes and
 * disconnection through events. OnReceived hands the byte count and the shared buffer to
 * DataReceived, then starts the next read. Any failed send or receive, or a zero-byte read, goes
 * through Disconnect.
 */
using System;
using System.Net.Sockets;

namespace Quantum.Network
{
	public class SocketConnection
	{
		private byte[] _buffer;

		private Socket _socket;

		private bool _disconnected;

		public event DataReceivedHandler DataReceived;

		public event DisconnectedHandler Disconnected;

		public SocketConnection(Socket socket)
		{
			_socket = socket;
			// Every read reuses this array, so only the first Length bytes passed to a handler are
			// new.
			_buffer = new byte[EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL.SocketBufferSettings.BufferSize];
		}

		public bool IsDisconnected
		{
			get
			{
				return _disconnected;
			}
		}

		public void BeginReceive()
		{
			try
			{
				_socket.BeginReceive(_buffer, 0, _buffer.Length, SocketFlags.None, OnReceived, _socket);
			}
			catch
			{
				Disconnect();
			}
		}

		public void Send(byte[] data)
		{
			if (_disconnected)
			{
				return;
			}
			try
			{
				_socket.BeginSend(data, 0, data.Length, SocketFlags.None, OnSent, null);
			}
			catch
			{
				Disconnect();
			}
		}

		public void Disconnect()
		{
			// A repeat call returns here, so the socket is not closed twice.
			if (IsDisconnected)
			{
				return;
			}
			_disconnected = true;
			try
			{
				_socket.Shutdown(SocketShutdown.Both);
				_socket.Close();
				_socket = null;
				_buffer = null;
			}
			catch
			{
			}
			// Raised even if shutdown or close threw, because that catch is empty.
			DisconnectedHandler handler = Disconnected;
			if (handler != null)
			{
				handler();
			}
		}

		private void OnSent(IAsyncResult result)
		{
			try
			{
				_socket.EndSend(result);
			}
			catch
			{
				Disconnect();
			}
		}

		private void OnReceived(IAsyncResult result)
		{
			try
			{
				int num = _socket.EndReceive(result);
				// A zero-byte read means the peer closed; throwing routes it to Disconnect.
				if (num == 0)
				{
					throw new Exception("Connection closed by remote");
				}
				DataReceivedHandler handler = DataReceived;
				if (handler == null)
				{
					return;
				}
				handler(num, _buffer);
			}
			catch
			{
				Disconnect();
			}
			finally
			{
				// Runs after success or failure alike, re-arming the read loop.
				BeginReceive();
			}
		}

		public delegate void DataReceivedHandler(int Length, byte[] Data);

		public delegate void DisconnectedHandler();
	}
}
