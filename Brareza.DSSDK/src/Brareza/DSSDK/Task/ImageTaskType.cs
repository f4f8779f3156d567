namespace Brareza.DSSDK.Task
{
	/// <summary>
	/// The kind of an image task as wc_sel_inage_task_type returns it: like
	/// RegistryTask.RegTaskType, 1 uploads (creates the image) and 0 restores it.
	/// </summary>
	public enum ImageTaskType
	{
		Restore = 0,
		Create = 1
	}
}
