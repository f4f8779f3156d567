using System.Resources;
using Brareza.DSSDK;
using Brareza.DSSDK.Task;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;
using System.Security.Principal;
using Brareza.DSSDK.Database;

namespace Brareza.DSSDK.Task
{
	//----------------------------------------------

	public class UpdateAgentTask : AxTask
	{
		/// <summary>
		/// Holds no state of its own beyond what AxTask provides.
		/// </summary>
		public UpdateAgentTask()
		{
		}

		public override bool Load()
		{

			return(true);
		}



		/// <summary>
		/// Uses only the job and condition, because this task type stores no settings.
		/// </summary>
		public int Add(int jobId,int condition)
		{
			this.jobId = jobId;
			this.condition = condition;
			return(Add());
		}

		public override int Add()
		{
			string[] names = {"jobId","condSeq","task_type"};
			// The task type is stored as the int value of Job.TaskType.UpdateAgent, and condition
			// goes in as condSeq.
			object[] vals  = {jobId,condition,(int)Job.TaskType.UpdateAgent};

			return(Add("wc_ins_upate_agent_task", names, vals));
		}

		/// <summary>
		/// There is nothing to change, so Update, Load and Clone report success without calling the
		/// database.
		/// </summary>
		public override bool Update()
		{
			bool bRet = true;
			return bRet;
		}

		public override string GetCloneData()
		{
			return "";
		}

		public override bool Clone(string clonedata)
		{
			bool bRet = true;
			return bRet;
		}
	}

}
