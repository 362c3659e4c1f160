/*
 * Event data that carries one ProcessorBase reference, which handlers can read or replace through
 * the Processor property.
 */
using System;
namespace obtenia
{
	public class ProcessorEventArgs : EventArgs 
	{
		private ProcessorBase processor;
		
		public ProcessorEventArgs(ProcessorBase processor) {
    			this.processor = processor;
		}
    
		public ProcessorBase Processor {
			get { return this.processor; }
			set { this.processor = value; }
		}
		
	}
}
