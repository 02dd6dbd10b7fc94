/*
 * Callback that stores an attachment and reports its location through fileDest.
 */
namespace Norrevik.MigrationTool.Utility
{
    delegate bool SaveFileAction(Norrevik.DocumentDeployer.Core.IDeployerObjectModel objectModel, FileAttachment attachment, out string fileDest);
}
