namespace Norrevik.Dbxl.Domain
{
	/// <summary>
	/// Shared constants between the installer and runtime component.
	/// </summary>
	internal sealed class Constants
    {
        /// <summary>
        /// Prefix used in Query By Example to obtain the document metadata.
        /// </summary>
        public const string XSF_NAMESPACE = "xsf";

        /// <summary>
        /// XSF namespace URI.
        /// </summary>
        public const string XSF_NAMESPACE_URI = "http://schemas.microsoft.com/office/infopath/2003/solutionDefinition";

        /// <summary>
        /// Event source used in the event log.
        /// </summary>
        public const string DbxlEventSource = "Database Accelerator";

        /// <summary>
        /// The name that the processing instruction in a document will have.
        /// </summary>
        public const string DbxlProcessingInstructionName = "NorrevikDBXL";

        /// <summary>
        /// Prefix used in query by example to obtain the document ID of the current document.
        /// </summary>
        public const string DBXL_MAPPING_META_PREFIX = "DBXL::";

        /// <summary>
        /// Element used in query by example to request pseudo field 'Link' - displaying the link to the document.
        /// </summary>
        public const string DBXL_MAPPING_META_LINK = "DBXL::Link";

        /// <summary>
        /// Element used in query by example to request pseudo field 'DocID' - displaying the Document ID.
        /// </summary>
        public const string DBXL_MAPPING_META_DOC_ID = "DBXL::DocId";

        /// <summary>
        /// Element used in query by example to request pseudo field 'DocType' - displaying the document's type.
        /// </summary>
        public const string DBXL_MAPPING_META_DOC_TYPE = "DBXL::DocType";

        /// <summary>
        /// Element used in query by example to request pseudo field 'RefID' - display the document's reference ID.
        /// </summary>
        public const string DBXL_MAPPING_META_REF_ID = "DBXL::RefId";

        /// <summary>
        /// Element used in query by example to request pseudo field 'VerNo' - display the document's version number.
        /// </summary>
        public const string DBXL_MAPPING_META_VER_NO = "DBXL::VerNo";

        /// <summary>
        /// Expected maximum path
        /// </summary>
        public const int DEFAULT_MAX_PATH = 259;

        /// <summary>
        /// XRefItems table DDL. <b>NOTE</b> You need to start a batch separator after
        /// setting the ANSI_NULLS and QUOTED_IDENTIFIER qualifiers before executing this
        /// script - otherwise it will fail!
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
        ";

        /// <summary>
        /// XRefKeys table DDL. <b>NOTE</b> You need to start a batch separator after
        /// setting the ANSI_NULLS and QUOTED_IDENTIFIER qualifiers before executing this
        /// script - otherwise it will fail!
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
        GO";

        /// <summary>
        /// Private constructor prevents instances; the class only holds constants.
        /// </summary>
        private Constants()
        {
        }
    }
}
