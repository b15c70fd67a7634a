/*
 * Tests RalnolixWebClient against a local server started by LocalServer.Ralnolix. The nested
 * request type supplies the header and a one-element body through the RequestPayload overrides.
 * The nested response type reads that element back in ProcessBody. The first test checks the round
 * trip, the header sent back and the order of client states. The second sends a bare stream that
 * the server answers with an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Valvovio.Net.Ralnolix;
using Xunit;

namespace Valvovio.Tests
{
	/// <summary> RalnolixWebClient against the Ralnolix stand-in (stubs/ralnolix) </summary>
	public class RalnolixTests
	{
		/// <summary> A caller's request: an invoice number from MIPS to Ralnolix </summary>
		private class InvoiceRequest : RequestPayload
		{
			/// <summary>
			/// A new GUID for each request; the test expects the response header to carry the same
			/// value back.
			/// </summary>
			public Guid Transport = Guid.NewGuid();

			protected override Header CreateHeader()
			{
				return new Header { Sender = "MIPS", Receiver = "RALNOLIX", Application = "laskut", TransportGuid = Transport };
			}

			protected override void CreateBody(XmlWriter writer)
			{
				writer.WriteElementString("lasku", "12345");
			}
		}

		private class InvoiceResponse : ResponseWithEnvelopePayload
		{
			public string Invoice;

			protected override void ProcessBody(XmlReader reader)
			{
				// Expects the reader to be at the lasku element of the response body.
				Invoice = reader.ReadElementString("lasku");
			}
		}

		[Fact]
		public void RequestRoundTripsAndTheResponseHeaderIsReadWithProgressFromSendingToIdle()
		{
			using (LocalServer server = LocalServer.Ralnolix())
			using (InvoiceRequest request = new InvoiceRequest())
			using (InvoiceResponse response = new InvoiceResponse())
			{
				RalnolixWebClient client = new RalnolixWebClient("http://127.0.0.1:" + server.Port + "/");
				List<RalnolixWebClientState> states = new List<RalnolixWebClientState>();
				client.ProcessChanged += (sender, e) => states.Add(e.State);
				client.Send(request, response);

				Assert.Equal("12345", response.Invoice);
				// Sender and Receiver come back swapped relative to the request; Application is
				// unchanged.
				Assert.Equal(new[] { "RALNOLIX", "MIPS", "laskut" }, new[] { response.Header.Sender, response.Header.Receiver, response.Header.Application });
				Assert.Equal(request.Transport, response.Header.TransportGuid);
				// A state can be raised several times in a row. The Where keeps the first state
				// and each one that differs from the one before it, so only the transitions are
				// compared.
				Assert.Equal(new[] { RalnolixWebClientState.CreatingPayload, RalnolixWebClientState.Idle, RalnolixWebClientState.Connecting,
					RalnolixWebClientState.Sending, RalnolixWebClientState.WaitingResponse, RalnolixWebClientState.Receiving, RalnolixWebClientState.Idle },
					states.Where((state, i) => i == 0 || state != states[i - 1]).ToArray());
			}
		}

		[Fact]
		public void ErrorResponseRaisesResponseExceptionWithItsNumberAndDescription()
		{
			using (LocalServer server = LocalServer.Ralnolix())
			using (InvoiceResponse response = new InvoiceResponse())
			{
				RalnolixWebClient client = new RalnolixWebClient("http://127.0.0.1:" + server.Port + "/");
				// A raw body with no header is sent; the server's error reply reaches the caller
				// as ResponseException, with the error XML as its message.
				ResponseException error = Assert.Throws<ResponseException>(() => client.Send(new MemoryStream(Encoding.UTF8.GetBytes("<lasku>12345</lasku>")), response));

				// The message is deserialized as ErrorResponse to check its number and
				// description.
				ErrorResponse virhe = (ErrorResponse)new XmlSerializer(typeof(ErrorResponse)).Deserialize(new StringReader(error.Message));
				Assert.Equal(1, virhe.Number);
				Assert.StartsWith("The request could not be read", virhe.Description);
				// The same client still answers a version query after the error.
				Assert.Equal(new Version(1, 0, 0), client.RalnolixVersion());
			}
		}
	}
}
