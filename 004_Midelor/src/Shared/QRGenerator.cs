/*
 * Renders a string as a QR code image through an encoder set up once for byte mode, error
 * correction level M and version 7; each call draws at scale 2.
 */
using System.Drawing;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Ecc;

namespace Midelor.Shared
{
	public class QRGenerator
	{
		private QRCodeEncoder qrCodeEncoder;
		
		public QRGenerator()
		{
			Init();
		}
			
		private void Init ()
		{
			qrCodeEncoder = new QRCodeEncoder();
			qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
			qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
			qrCodeEncoder.QRCodeVersion = 7;
		}
		
		public Image GetQRImage (string data)
		{
			qrCodeEncoder.QRCodeScale = 2;
			return qrCodeEncoder.Encode(data);
		}
		
	}
}
