namespace GenericHid
{
    partial class ReadBoxForm
    {
        private void InitializeComponent()
        {
        }
    }
}
