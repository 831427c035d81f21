using System;
using System.Web;

using NUnit.Framework;
using ValraVel.Cripto;

namespace ValraVel
{
	[TestFixture]
	public class LCodeGeneratorTests
	{
		[SetUp]
		public void Init()
		{
		}

		[Test]
		public void CreateLinks()
		{
			// The seed comes from the clock, so OrderType and SendEmail differ from run to run.
			Random rnd = new Random((int)DateTime.Now.Ticks);
			string stLink, stVLogin;
			
			#region Declarations
			Guid? ROfferID;

			int RegistratorID;
			int LicenseTypeID;
			bool ProjectInLink;
			int OrderType;
			string Password;
			bool? OverrideOrderNumber;
			bool IsVendor;
			string stParameters;
			bool? SendEmail;
			double? OverridePrice;
			int? OverrideLCodesCount;
			#endregion
						
			// Link 1
			//--------------
			for (int i = 1; i < 10; i++)
			{
				stLink = string.Format("http://srs{0}.testhost{0}.example", i);

				#region Declarations
				RegistratorID = i;
				LicenseTypeID = i;
				ROfferID = Guid.NewGuid();
				// Six hex characters taken from a fresh GUID give a login that is short and
				// different each time.
				stVLogin = Guid.NewGuid().ToString("N").Remove(6);
				Password = stVLogin;
				OrderType = rnd.Next(0, 4);
				OverrideOrderNumber = i % 2 == 0;
				// Gives a fraction, e.g. 1 / 0.923 ≈ 1.0834, so the price check below compares to
				// two decimal places.
				OverridePrice = i / 0.923;
				OverrideLCodesCount = null;
				ProjectInLink = i % 2 == 0;
				IsVendor = i % 2 == 0;
				// Roughly half the runs ask for the e-mail, so both values get exercised over many
				// runs.
				SendEmail = Convert.ToBoolean(rnd.Next(0, 100)>50);
				#endregion

				// encode params
				LCodeGenerator objEncodeParams = new LCodeGenerator();
				LCodeGenerator objDecodeParams = new LCodeGenerator();

                objEncodeParams.Init(ProjectInLink, stLink, IsVendor, RegistratorID, stVLogin, ROfferID, LicenseTypeID, OrderType, OverrideOrderNumber, OverridePrice, OverrideLCodesCount, Password, SendEmail);
				// Overwrites stLink with the encoded link and fills stParameters, which partial
				// links need for DecodeParameters.
				bool val = objEncodeParams.EncodeLink(null, null, out stLink, out stParameters);
				Assert.IsTrue(val);

				// The encoded link is URL-encoded, so it is decoded first, the way it arrives from
				// a browser.
				stLink = HttpUtility.UrlDecode(stLink);
				bool val1 = objDecodeParams.DecodeLink(stLink);
				Assert.IsTrue(val1);

				// Only partial links carry their values in a second part that DecodeParameters must
				// read separately.
				if (objDecodeParams.ParamType == LCodeGenerator.enParamType.Partial)
				{
					Assert.IsTrue(objEncodeParams.ParamType==objDecodeParams.ParamType);
					bool val2 = objDecodeParams.DecodeParameters(stParameters);
					Assert.IsTrue(val2);
				}
				else
					Assert.IsTrue(objEncodeParams.ParamType==objDecodeParams.ParamType);

				Assert.IsTrue(objEncodeParams.UserRole == objDecodeParams.UserRole);
				Assert.IsTrue(objEncodeParams.SRSServer == objDecodeParams.SRSServer);
				Assert.IsTrue(objEncodeParams.VLogin == objDecodeParams.VLogin);
				Assert.IsTrue(objEncodeParams.RegistratorID == objDecodeParams.RegistratorID);
				Assert.IsTrue(objEncodeParams.ProjectSRSID_ROfferID == objDecodeParams.ProjectSRSID_ROfferID);
				Assert.IsTrue(objEncodeParams.LicenseTypeID == objDecodeParams.LicenseTypeID);
				Assert.IsTrue(objEncodeParams.OrderType == objDecodeParams.OrderType);
				Assert.IsTrue(objEncodeParams.OverrideOrderNumber == objDecodeParams.OverrideOrderNumber);
				Assert.IsTrue(objEncodeParams.OverrideOrderNumber == objDecodeParams.OverrideOrderNumber);
				Assert.IsTrue(objEncodeParams.Password == objDecodeParams.Password);
				Assert.IsTrue(objEncodeParams.SendEmail == objDecodeParams.SendEmail);
				// Doubles can differ in the last bits after the trip, so prices only need to match
				// to two places.
				if (objEncodeParams.OverridePrice!=null)
					Assert.IsTrue(Math.Round((double)objEncodeParams.OverridePrice,2) == Math.Round((double)objDecodeParams.OverridePrice,2));
				Assert.IsTrue(objEncodeParams.OverrideLCodesCount == objDecodeParams.OverrideLCodesCount);
			} // for i
		}
	} // eof LCodeGeneratorTests
} // eof ValraVel
