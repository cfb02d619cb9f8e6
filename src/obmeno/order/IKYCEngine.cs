using System.Data;

namespace obmeno.order
{
	/// <summary>
	/// The KYC engine of the server: the KYC API's users, tokens and call history.
	/// </summary>
	public interface IKYCEngine
	{
		DataTable ValidateKYCUser(string client_id, string client_secret);

		void AddKYCAPIHistory(KYCAPIHistory apiHis);

		DataTable GetTokenFromDB(string token_code);

		void UpdateTokenFromDB(Token token);

		DataTable GetClientBySiteCode(string site_code);
	}
}
