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
			// The seed comes from the clock, so RegistratorID and Compress differ from run to run.
			Random rnd = new Random((int)DateTime.Now.Ticks);
			string stLink, stVLogin;
			
			#region Declarations
			Guid? RorOfferID;

			int UserRole;
			int SRSServer;
			bool IsTrialRequest;
			int RegistratorID;
			string VLogin;
			bool? LCodesModifiable;
			bool OverrideOrderNumber;
			string TranslateTo;
			bool? Compress;
			double? OverridePrice;
			int? OverrideLCodesCount;
			#endregion
						
			// Link 1
			//--------------
			for (int i = 1; i < 10; i++)
			{
				stLink = string.Format("http://srs{0}.testhost{0}.example", i);

				#region Declarations
				UserRole = i;
				SRSServer = i;
				RorOfferID = Guid.NewGuid();
				// Six hex characters taken from a fresh GUID give a login that is short and
				// different each time.
				stVLogin = Guid.NewGuid().ToString("N").Remove(6);
				VLogin = stVLogin;
				RegistratorID = (int)rnd.Next(0, 4);
				LCodesModifiable = i % 2 == 0;
				// Gives a fraction, e.g. 1 / 0.923 ≈ 1.0834, so the price check below compares to
				// two decimal places.
				OverridePrice = i / 0.923;
				OverrideLCodesCount = null;
				IsTrialRequest = i % 2 == 0;
				OverrideOrderNumber = i % 2 == 0;
				// Roughly half the runs ask for compression, so both encodings get exercised over
				// many runs.
				Compress = Convert.ToBoolean(rnd.Next(0, 100)>50);
				#endregion

				// encode params
				LCodeGenerator objEncodeParams = new LCodeGenerator();
				LCodeGenerator objDecodParams = new LCodeGenerator();

                objEncodeParams.Init(IsTrialRequest, stLink, OverrideOrderNumber, UserRole, stVLogin, RorOfferID, SRSServer, RegistratorID, LCodesModifiable, OverridePrice, OverrideLCodesCount, VLogin, Compress);
				// Overwrites stLink with the encoded link and fills TranslateTo, which partial
				// links need for DecodeParameters.
				bool val = objEncodeParams.EncodeLink(null, null, out stLink, out TranslateTo);
				Assert.IsTrue(val);

				// The encoded link is URL-encoded, so it is decoded first, the way it arrives from
				// a browser.
				stLink = HttpUtility.UrlDecode(stLink);
				bool val1 = objDecodParams.DecodeLink(stLink);
				Assert.IsTrue(val1);

				// Only partial links carry their values in a second part that DecodeParameters must
				// read separately.
				if (objDecodParams.ParamType == LCodeGenerator.enParamType.Partial)
				{
					Assert.IsTrue(objEncodeParams.ParamType==objDecodParams.ParamType);
					bool val2 = objDecodParams.DecodeParameters(TranslateTo);
					Assert.IsTrue(val2);
				}
				else
					Assert.IsTrue(objEncodeParams.ParamType==objDecodParams.ParamType);

				Assert.IsTrue(objEncodeParams.UserRole == objDecodParams.UserRole);
				Assert.IsTrue(objEncodeParams.SRSServer == objDecodParams.SRSServer);
				Assert.IsTrue(objEncodeParams.VLogin == objDecodParams.VLogin);
				Assert.IsTrue(objEncodeParams.RegistratorID == objDecodParams.RegistratorID);
				Assert.IsTrue(objEncodeParams.ProjectSRSID_ROfferID == objDecodParams.ProjectSRSID_ROfferID);
				Assert.IsTrue(objEncodeParams.LicenseTypeID == objDecodParams.LicenseTypeID);
				Assert.IsTrue(objEncodeParams.OrderType == objDecodParams.OrderType);
				Assert.IsTrue(objEncodeParams.OverrideOrderNumber == objDecodParams.OverrideOrderNumber);
				Assert.IsTrue(objEncodeParams.OverrideOrderNumber == objDecodParams.OverrideOrderNumber);
				Assert.IsTrue(objEncodeParams.Password == objDecodParams.Password);
				Assert.IsTrue(objEncodeParams.SendEmail == objDecodParams.SendEmail);
				// Doubles can differ in the last bits after the trip, so prices only need to match
				// to two places.
				if (objEncodeParams.OverridePrice!=null)
					Assert.IsTrue(Math.Round((double)objEncodeParams.OverridePrice,2) == Math.Round((double)objDecodParams.OverridePrice,2));
				Assert.IsTrue(objEncodeParams.OverrideLCodesCount == objDecodParams.OverrideLCodesCount);
			} // for i
		}
	} // eof LCodeGeneratorTests
} // eof ValraVel
