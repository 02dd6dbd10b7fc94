/*
 * Holds shared constants for the DBXL code: the InfoPath solution-definition namespace, the name
 * of the DBXL processing instruction, the "DBXL::" mapping metadata names and T-SQL scripts that
 * create the XRefItems and XRefKeys tables. The class only carries constants, and its private
 * constructor keeps it from being instantiated.
 */
namespace Norrevik.Dbxl.Domain
{
    internal sealed class Constants
    {
        public const string XSF_NAMESPACE = "xsf";
        public const string XSF_NAMESPACE_URI = "http://schemas.microsoft.com/office/infopath/2003/solutionDefinition";

        public const string DbxlEventSource = "Database Accelerator";
        public const string DbxlProcessingInstructionName = "NorrevikDBXL";
        /// <summary>
        /// Common prefix of the five mapping metadata names below.
        /// </summary>
        public const string DBXL_MAPPING_META_PREFIX = "DBXL::";

        public const string DBXL_MAPPING_META_LINK = "DBXL::Link";
        public const string DBXL_MAPPING_META_DOC_ID = "DBXL::DocId";
        public const string DBXL_MAPPING_META_DOC_TYPE = "DBXL::DocType";

        public const string DBXL_MAPPING_META_REF_ID = "DBXL::RefId";
        public const string DBXL_MAPPING_META_VER_NO = "DBXL::VerNo";

        public const int DEFAULT_MAX_PATH = 259;


        /// <summary>
        /// Contains GO lines, which are batch separators for client tools and not T-SQL, so the
        /// script must be split at them before execution, as SqlScriptTool.ExecuteScriptInline
        /// does.
        /// </summary>
        public const string XRefItemTableDDL = @"
        SET ANSI_NULLS ON
        GO
        SET QUOTED_IDENTIFIER ON
        GO
		CREATE TABLE [dbo].[XRefItems](
			[ItemID] [int] IDENTITY(1,1) NOT NULL,
			[DocID] [int] NOT NULL,
			[TableName] [nvarchar](256) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL,
			[IdentityValue] [int] NOT NULL,
			CONSTRAINT [PK_XRefItems] PRIMARY KEY CLUSTERED ( [ItemID] ASC ) ON [PRIMARY]
		) ON [PRIMARY]
        GO
        "
        ;
        /// <summary>
        /// Its foreign key references XRefItems.ItemID, so XRefItemTableDDL has to run first.
        /// </summary>
        public const string XRefKeyTableDDL = @"
        SET ANSI_NULLS ON
        GO
        SET QUOTED_IDENTIFIER ON
        GO
        CREATE TABLE [dbo].[XRefKeys](
	        [KeyID] [int] IDENTITY(1,1) NOT NULL,
	        [ItemID] [int] NOT NULL,
	        [KeyName] [nvarchar](255) COLLATE SQL_Latin1_General_CP1_CI_AS NOT NULL,
	        [KeyValue] [nvarchar](255) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
			CONSTRAINT [PK_XRefKeys] PRIMARY KEY CLUSTERED ( [KeyID] ASC ) ON [PRIMARY]
        ) ON [PRIMARY]
        GO
        ALTER TABLE [dbo].[XRefKeys]  WITH CHECK ADD  CONSTRAINT [FK_XRefKeys_XRefItems] FOREIGN KEY([ItemID])
        REFERENCES [dbo].[XRefItems] ([ItemID])
        GO
        ALTER TABLE [dbo].[XRefKeys] CHECK CONSTRAINT [FK_XRefKeys_XRefItems]
        GO"
        ;

        private Constants() { }
    }
}
