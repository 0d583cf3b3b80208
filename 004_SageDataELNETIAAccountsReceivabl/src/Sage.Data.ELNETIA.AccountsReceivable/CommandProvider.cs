/*
 * Turns a logical command name into a call string for a stored procedure in a procedure assembly,
 * in the form call <assembly path>;<type name>;<procedure>, optionally followed by parameter
 * tokens. The assembly path is resolved through PathRegistrar each time a command is built, while
 * the type name stays fixed.
 */
using System;
namespace Sage.Data.CRE.AccountsReceivable
{
	public class CommandProvider : Sage.Data.AOF.IDbCommands
	{
		/// <summary>
		/// Unresolved path to the procedure assembly; DefaultAssembly passes it through
		/// PathRegistrar.ResolveUrl before it goes into a command.
		/// </summary>
		string _defaultAssembly = "tsPath://Shared/Sage.Data.CRE.AccountsReceivable.StoredProcedures.dll";
		string _defaultType = "Sage.Data.CRE.AccountsReceivable.StoredProcedures";

		public CommandProvider() {}

		/// <summary>
		/// This method returns the command from the AR stored procedures assembly
		/// </summary>
		public string Command(string commandName)
		{
			// Stays empty when commandName matches no case, so an unknown or null name yields an
			// empty string rather than an exception.
			string cmd = "";

			string assem = Sage.Configuration.PathRegistrar.ResolveUrl(_defaultAssembly);

			switch(commandName) {

				case "ARAccountingPeriods":
					cmd = string.Format("call {0};{1};spARAccountingPeriods", DefaultAssembly, DefaultType);
					break;

				case "GetARSettingsUsingTax":
					cmd = string.Format("call {0};{1};spARSettingsUsingTax", DefaultAssembly, DefaultType);
					break;

				// For example, this case yields "call " + resolved path +
				// ";Sage.Data.CRE.AccountsReceivable.StoredProcedures;spARGLAccounts".
				case "ARGLAccounts":
					cmd = string.Format("call {0};{1};spARGLAccounts", DefaultAssembly, DefaultType);
					break;

				case "ARIntercompanyAccounts":
					cmd = string.Format("call {0};{1};spARIntercompanyAccounts", DefaultAssembly, DefaultType);
					break;

				case "ARCustomersCountForCustomerId":
					// Bracketed tokens after the procedure name follow the pattern [!Type:@name];
					// this one declares a single String parameter named @customerId.
					cmd = string.Format("call {0};{1};spCustomersCountForCustomerId [!String:@customerId]", DefaultAssembly, DefaultType);
					break;
                case "ARCustomers":
                    cmd = string.Format("call {0};{1};spARCustomers", DefaultAssembly, DefaultType);
                    break;
                case "ARAllCustomers":
                    cmd = string.Format("call {0};{1};spARAllCustomers", DefaultAssembly, DefaultType);
                    break;
                case "ARSettings":
                    cmd = string.Format("call {0};{1};spARSettings", DefaultAssembly, DefaultType);
                    break;

                case "CreateARM":
                    cmd = string.Format("Call {0};{1};spCreateARM", DefaultAssembly, DefaultType);
                    break;

                case "CreateARS":
                    cmd = string.Format("Call {0};{1};spCreateARS", DefaultAssembly, DefaultType);
                    break;

                case "CreateARV":
                    cmd = string.Format("Call {0};{1};spCreateARV", DefaultAssembly, DefaultType);
                    break;

                case "AROutstandingBalanceForInvoice":
                    // Declares three parameters in order: Customer and Invoice as String, then
                    // InvoiceDate as DateTime.
                    cmd = string.Format("call {0};{1};spAROutstandingBalanceForInvoice [!String:@Customer][!String:@Invoice][!DateTime:@InvoiceDate]"
                                            , DefaultAssembly, DefaultType);
                    break;

                case "ARInvoiceExists":
                    cmd = string.Format("call {0};{1};spARInvoiceExists [!String:@Customer][!String:@Invoice][!DateTime:@InvoiceDate]"
                                            , DefaultAssembly, DefaultType);
                    break;
            }
			return cmd;
		}

		/// <summary>
		/// Resolved on every read, so each command built by Command calls ResolveUrl again rather
		/// than reusing a stored result.
		/// </summary>
		private string DefaultAssembly {
			get {
				return Sage.Configuration.PathRegistrar.ResolveUrl(_defaultAssembly);
			}
		}

		private string DefaultType {
			get {
				return _defaultType;
			}
		}
	}
}
