namespace branolix.Common.Ftp
{
  /// <summary>
  /// Handler signature that receives the sender and an FtpLogEventArgs instance.
  /// </summary>
  public delegate void FtpLogEventHandler(object sender, FtpLogEventArgs e);
}
