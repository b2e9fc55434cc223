namespace GenericHid
{
    partial class ReadPowerForm
    {
        private void InitializeComponent()
        {
        }
    }
}
