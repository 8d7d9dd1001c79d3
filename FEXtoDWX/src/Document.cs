/*
 * Describes one document version: its metadata, file info entries and file paths, nested
 * annotation lists, a version number, and current-version and PDF conversion flags.
 */
using System.Collections.Generic;
using RalviVik.DocumentContentProcessing.DocumentPackage;
using System;

namespace FEXtoDWX
{
	public class Document
	{
        public bool IsCurrentVersion { get; set; }
        public string VersionNumber { get; set; }
		public DocumentMetadata DocumentMetaData { get; set; }
		public DocumentFileInfo[] DocumentFileInfos { get; set; }
		public String[] DocumentFiles { get; set; }
		public List<List<NumberedAnnotation>> Annotations { get; set; }
		public string Name { get; set; }
		public bool FortisConvertedToPDF { get; set; }
	}
}
