using Android.Runtime;

namespace MaterialCalendarLibrary
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/interface[@name='OnMonthChangedListener']"
	[Register ("com/prolificinteractive/materialcalendarview/OnMonthChangedListener", "", "MaterialCalendarLibrary.IOnMonthChangedListenerInvoker")]
	public interface IOnMonthChangedListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.prolificinteractive.materialcalendarview']/interface[@name='OnMonthChangedListener']/method[@name='onMonthChanged' and count(parameter)=2 and parameter[1][@type='com.prolificinteractive.materialcalendarview.MaterialCalendarView'] and parameter[2][@type='com.prolificinteractive.materialcalendarview.CalendarDay']]"
		[Register ("onMonthChanged", "(Lcom/prolificinteractive/materialcalendarview/MaterialCalendarView;Lcom/prolificinteractive/materialcalendarview/CalendarDay;)V", "GetOnMonthChanged_Lcom_prolificinteractive_materialcalendarview_MaterialCalendarView_Lcom_prolificinteractive_materialcalendarview_CalendarDay_Handler:MaterialCalendarLibrary.IOnMonthChangedListenerInvoker, CalendaryViewMaterialBindingXamarin")]
		void OnMonthChanged (MaterialCalendarView p0, CalendarDay p1);
		
	}
}
