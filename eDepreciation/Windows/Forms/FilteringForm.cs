/*
 * Lets a user build, store and apply a saved record filter for either CIP records or assets, and
 * turns it into two strings: a readable description and a SQL where clause. Picking a filter in
 * the combo sets HeaderNumber, after which FilterChange loads its link and detail data, GetCounts
 * recounts joined filters and conditions, and DisplaySQL rebuilds SqlDisplay and SqlWhere.
 * FilterSave writes the counts and both strings back through the business objects, and Result,
 * Activate and Clear all save first. The business objects keep whatever records were loaded last,
 * so methods that read a joined filter's details reload the current filter's details afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Main;
using MiraLix.MM.Main.Business;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Summary description for FilteringForm.
	/// </summary>
	public class FilteringForm : ALVERO.Briravel.alveroBusinessForm, ALVERO.Briravel.IdstFilterObjectHost
	{
		/// <summary>
		/// Field catalogue for the filtering type; supplies the field numbers, display labels and
		/// data types used when building both strings.
		/// </summary>
		private ALVERO.Briravel.Business.mfields		oMfields;
        private ALVERO.Briravel.Business.mlist          oMlist;	
        private ALVERO.Briravel.Business.asset          oAsset;	
        private ALVERO.Briravel.Business.cip          oCip;	
        private ALVERO.Briravel.Business.FilterHeader   oFilterHeader;
        /// <summary>
        /// Header list from FilterValues; FilterSave writes into the row at RowNumber, so its row
        /// order must match the combo's.
        /// </summary>
        private System.Data.DataSet dsFilterHeader;
        private ALVERO.Briravel.Business.FilterDetail   oFilterDetail;
        /// <summary>
        /// Detail data of the filter being edited; methods that load a joined filter's details
        /// reload this for HeaderNumber before returning.
        /// </summary>
        private System.Data.DataSet dsFilterDetail;
        private ALVERO.Briravel.Business.FilterLink     oFilterLink;
        private System.Data.DataSet dsFilterLink;

        /// <summary>
        /// Number of the filter being edited; values of 1 or less disable editing and are skipped
        /// when building SQL.
        /// </summary>
        private int HeaderNumber=0 ;
        /// <summary>
        /// Combo index of the current filter, used as the row index into dsFilterHeader when
        /// saving.
        /// </summary>
        private int RowNumber=0 ;
        /// <summary>
        /// Links counts joined filters and Conditions counts the current filter's own conditions;
        /// both are passed to the editor rows and persisted by FilterSave.
        /// </summary>
        private int Links=0 ;
        private int Conditions=0;
        /// <summary>
        /// Set by alveroNew so the next combo selection keeps the new HeaderNumber instead of
        /// reading the combo's value.
        /// </summary>
        private bool lNew=false;
        public string ReturnValue;
        /// <summary>
        /// SqlDisplay uses field labels for the user; SqlWhere uses column names and quoted values
        /// for the count query and activation.
        /// </summary>
        private string SqlDisplay; 
        private string SqlWhere; 
        /// <summary>
        /// Compared with "cip" to choose CIP or asset counting, settings and closing behaviour; any
        /// other value takes the asset path.
        /// </summary>
        public string FilteringType; 
        /// <summary>
        /// True until the constructor finishes loading, so combo changes raised during setup do not
        /// reach FilterChange.
        /// </summary>
        private bool lFormLoad=true; 
        /// <summary>
        /// Caller name matched in FormClosing to decide which open form is refreshed.
        /// </summary>
        public string CallingForm;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// sType selects the field catalogue and header table type; sForm is kept for FormClosing.
		/// </summary>
		public FilteringForm(string sType,string sForm)
		{
            FilteringType=sType;
            CallingForm=sForm ;

            // The header object is registered as the primary business object; the others are
            // registered as secondary ones.
            oFilterHeader = ((ALVERO.Briravel.Business.FilterHeader)(this.RegisterPrimaryBizObj(new ALVERO.Briravel.Business.FilterHeader())));
            oFilterDetail = ((ALVERO.Briravel.Business.FilterDetail)(this.RegisterBizObj(new ALVERO.Briravel.Business.FilterDetail())));
            oFilterLink = ((ALVERO.Briravel.Business.FilterLink)(this.RegisterBizObj(new ALVERO.Briravel.Business.FilterLink())));
            oMfields = ((ALVERO.Briravel.Business.mfields)(this.RegisterBizObj(new ALVERO.Briravel.Business.mfields(sType))));
            oMlist = ((ALVERO.Briravel.Business.mlist)(this.RegisterBizObj(new ALVERO.Briravel.Business.mlist())));
            oAsset = ((ALVERO.Briravel.Business.asset)(this.RegisterBizObj(new ALVERO.Briravel.Business.asset())));
            oCip = ((ALVERO.Briravel.Business.cip)(this.RegisterBizObj(new ALVERO.Briravel.Business.cip())));

			// Required designer support.
			InitializeComponent();

            this.oFilterHeader.STableType=sType ;
            dsFilterHeader = this.oFilterHeader.FilterValues();
		    this.oMfields.GetAllRecs();
		    this.oMfields.FilterValues(sType);
            oMlist.CheckOperators();
            oMlist.FilterValues();
            // Cleared before the stored name is put into the combo, so a selection change caused
            // by that assignment goes through the handler and loads the filter.
            lFormLoad = false;

            // Restores the name last stored in DeprDates.SelFilterName by a selection or by
            // alveroNew; null leaves the combo as it is.
            if (DeprDates.SelFilterName != null)
            {
                cboRetrieve.Text =DeprDates.SelFilterName;
            }
            lblHelpText.Text = "";
        }

        /// <summary>
        /// Loads the picked filter: takes HeaderNumber from the combo value unless alveroNew just
        /// set it, refreshes the editor, remembers the index for saving and stores the name for the
        /// next opening.
        /// </summary>
        private void cboRetrieve_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboRetrieve.SelectedIndex!=-1 & lFormLoad==false)
            {
                // After alveroNew, HeaderNumber is already the new filter. The combo's selected
                // value is skipped once, and the flag is reset.
                if (lNew==false)
                {
                int ifilter = Convert.ToInt32(this.cboRetrieve.SelectedValue);
                HeaderNumber = ifilter;
                }
                else
                {
                    lNew=false;
                }

            this.FilterChange();
            // Taken after FilterChange; later picks the dsFilterHeader row that FilterSave
            // updates.
            this.RowNumber=this.cboRetrieve.SelectedIndex ;
            DeprDates.SelFilterName =this.cboRetrieve.Text.Trim(); 
            }
        }

        private void FilterForm_Load(object sender, System.EventArgs e)
        {
            this.cboRetrieve.SelectedIndexChanged +=new EventHandler(cboRetrieve_SelectedIndexChanged);
        }

        /// <summary>
        /// Reloads link and detail data for HeaderNumber, lays out the editor rows, enables editing
        /// only for header numbers above 1, then recounts and rebuilds both SQL strings.
        /// </summary>
        private void FilterChange()
        {
          
            this.dsFilterLink = oFilterLink.GetFilterLink(HeaderNumber) ;
            Links = oFilterLink.LinkCount;
            this.dsFilterDetail = oFilterDetail.GetFilterDetail(HeaderNumber);
            Conditions = oFilterDetail.DetailCount;

            // Rows are laid out with the stored LinkCount and DetailCount first; GetCounts then
            // replaces Links and Conditions with counts taken from the data.
            SetFilterControls(Links);

            if (this.HeaderNumber > 1)
            {
                btnAddlink.Enabled = true;
                btnAddDetail.Enabled = true;
                btnDeleteLink.Enabled = true;
                btnDeleteDetail.Enabled = true;
                btnResult.Enabled = true;
                btnSQLcode.Enabled = true;
                btnActivate.Enabled = true;
            }
            else
            {
                btnAddlink.Enabled = false;
                btnAddDetail.Enabled = false;
                btnDeleteLink.Enabled = false;
                btnDeleteDetail.Enabled = false;
                btnResult.Enabled = false;
                btnSQLcode.Enabled = false;
                btnActivate.Enabled = false;
                this.filterObject1.Enabled =false;
                this.filterLinkObject1.Enabled  =false;
            }

            GetCounts();
            DisplaySQL();
        }

        /// <summary>
        /// Gives all five link rows the link count and all five condition rows the current
        /// Conditions value; the parameter is reused to carry the second count.
        /// </summary>
        public void SetFilterControls(int iCount)
        {
            filterLinkObject1.SetControls(iCount);
            filterLinkObject2.SetControls(iCount);
            filterLinkObject3.SetControls(iCount);
            filterLinkObject4.SetControls(iCount);
            filterLinkObject5.SetControls(iCount);
            iCount = Conditions;
            filterObject1.SetControls(iCount);
            filterObject2.SetControls(iCount);
            filterObject3.SetControls(iCount);
            filterObject4.SetControls(iCount);
            filterObject5.SetControls(iCount);
        }

        /// <summary>
        /// Finds the field number for the condition row and slot, shows the value picker modally
        /// and returns its MlistString once the dialog closes; bMode is passed through.
        /// </summary>
        public string GetValues(int iRow, int iCond, bool bMode)
        {
            int iNum=0;
            string sList="";

            iNum = oMfields.GetFieldNo(iRow,iCond);
            FilterValueForm choices=new FilterValueForm(iNum,bMode);
            choices.ShowDialog();
            sList= choices.MlistString;
            return sList;
        } 

        /// <summary>
        /// Recounts from stored data rather than trusting the counters. Slot 0 is the current
        /// filter; slots 1 to 10 read HeaderNum and Link columns from the first link row, and the
        /// scan stops at the first slot whose header is 1 or less or whose connector is blank.
        /// Example: HeaderNumber 7, HeaderNum1 9 with Link1 set and HeaderNum2 0 gives Links 1.
        /// </summary>
        private void GetCounts()
        {
           int iHeaderNum=0;
            int i;    
            string sNum;
            int ii;
            string sField;
            string sConn;
            string sCurConn="";

            DataTable dtLink = dsFilterLink.Tables[0];
            Links=0;
            Conditions=0;

           for (i=0;i<=10;i++)
           {
               sNum = i.ToString();
               iHeaderNum = HeaderNumber ;
               sCurConn="";
               
               if (i > 0)
                {
                    if (dtLink.Rows.Count > 0)
                    {
                        // The HeaderNum column must hold numeric text in Int16 range for
                        // Int16.Parse; with no link row the connector stays empty, so the slot
                        // ends the scan.
                        iHeaderNum = Int16.Parse(dtLink.Rows[0]["HeaderNum" + sNum].ToString());
                        sCurConn = dtLink.Rows[0]["Link" + sNum].ToString().Trim();
                    }
                }
               
               // & binds tighter than |, so this reads as slot 0 with a real header, or a later
               // slot with a connector and a real header.
               if (i==0 & iHeaderNum > 1 | (i > 0 & sCurConn.Length > 0 & iHeaderNum > 1))
               {
                   if (i > 0)
                   {
                       Links ++;
                   }
	               
                   this.dsFilterDetail = oFilterDetail.GetFilterDetail(iHeaderNum) ;
                   DataTable dtFilter = dsFilterDetail.Tables[0];

                   // Conditions are counted in order until the first empty or NONE field, or a
                   // later one with a blank connector, where ii = 11 ends the loop. Only the
                   // current filter adds to Conditions. Example: fields A, B, NONE with a
                   // connector on B gives 2.
                   for (ii=1;ii<=10;ii++)
                   {
				       sField = "";
				       sConn = "";
				       sNum=ii.ToString();
				       if (dtFilter.Rows.Count > 0)
				       {
					       sField = dtFilter.Rows[0]["cField"+sNum].ToString().Trim();
					       sConn = dtFilter.Rows[0]["cConn"+sNum].ToString().Trim();
					       if (sField.Length > 0 & sField != "NONE" & (Conditions==0 | Conditions > 0 & sConn.Length > 0))
					       {
						       if (iHeaderNum==HeaderNumber)
						       {
							       Conditions++;
						       }
					       }
                           else
					       {
							   ii=11;
					       }
				       }
                   }
                }
                else
                {
				   // Ends the outer loop at the first unused slot, so later slots are never read.
				   i=11;
               }
           }

           // The loop may have left a joined filter's details loaded, so the current filter's are
           // reloaded.
           this.dsFilterDetail = oFilterDetail.GetFilterDetail(HeaderNumber);
        }

        /// <summary>
        /// Builds SqlDisplay and SqlWhere from the current filter and each joined filter up to
        /// Links. Each filter with conditions forms one parenthesised group, and groups after the
        /// first are prefixed by that link's connector from GetLink. Example: two groups give (c1
        /// c2)LINK(c3), the first group reusing the opening parenthesis.
        /// </summary>
        private void DisplaySQL()
        {
            int iHeaderNum;
            int i;    
            string sNum;
            int ii;
            string sNum2;
            string sField;
            string sConn;
            string sOper;
            string sValue;
            string sMasterLabel;
            string sFieldType;
            string sLink;
            string sOper2="";
            string sValue2="";
	            
            // Reloaded so GetHeaderNum and GetLink read the current filter's links.
            this.dsFilterLink = this.oFilterLink.GetFilterLink(HeaderNumber) ;
            SqlDisplay="(";
            SqlWhere="(";
	          
            for (i=0;i<=Links;i++)
            {
	            sNum=i.ToString() ;

           	    if (i==0)
		        {
			            iHeaderNum = HeaderNumber ;
                }
	            else
		        {
                    // A slot with no joined filter yields 0 from GetHeaderNum, fails the check
                    // below and adds nothing.
                    iHeaderNum = GetHeaderNum(i);
		        }

	            if (iHeaderNum>1)
	            {
                    this.dsFilterDetail = this.oFilterDetail.GetFilterDetail(iHeaderNum);
                    if (this.dsFilterDetail.Tables[0].Rows.Count > 0)
                    {
					    ii=this.oFilterDetail.Entity.DetailCount.Value;

			        if (this.oFilterDetail.DetailCount > 0)
				    {
				        // Length above 1 means an earlier group was written, so this group needs a
				        // connector and its own opening parenthesis.
				        if (SqlDisplay.Length > 1)
					    {
						    sLink = oFilterLink.GetLink(i);
						    SqlDisplay= SqlDisplay  + sLink + "(";
			                SqlWhere= SqlWhere  + sLink + "(";
					    }
					        
				        
				        for(ii=1;ii<=this.oFilterDetail.DetailCount;ii++)
				        {
					        sNum2=ii.ToString() ;
					        sField=oFilterDetail.GetField(ii) ;
					        // Empty and NONE fields are skipped, but later conditions are still
					        // read.
					        if (sField.Length > 0 & sField != "NONE")
					        {
						        sConn =" " +  this.oFilterDetail.GetConn(ii) + " ";
						        sOper =this.oFilterDetail.GetOper(ii)+ " ";
						        sValue =this.oFilterDetail.GetValue(ii) ;
						        // The description uses the field label while SqlWhere uses the
						        // field name; sOper2 is the SQL operator from ConvertOperator.
						        sMasterLabel =this.oMfields.GetFieldLabel(sField).Trim()+ " ";
						        sFieldType =oMfields.GetFieldType(sField) ;
			                    sOper2=oFilterDetail.ConvertOperator(sOper.Trim());

						        // Date values are quoted with single quotes doubled, in both
						        // strings. Example: is between with A,B becomes 'A' and 'B';
						        // equals with an empty value becomes '' (length 2) and is
						        // rewritten to is null, as is is blank.
						        if(sFieldType.Trim()=="Date")
						        {
							        sValue = "'" + sValue.Replace("'","''") + "'";
							        if (sOper=="is between ")
								    {
								         sValue = sValue.Replace(",","' and '") ;  
								    }
						            if (sOper.Trim()=="equals" & sValue.Trim().Length==2 |
							            sOper.Trim()=="is blank")
						            {
								         sOper="is " ;  
						                 sOper2=" is ";
								         sValue ="null" ;  
                                    } 
						            if (sOper.Trim()=="is not blank")
						            {
								         sOper="is not " ;  
						                 sOper2=" is not ";
								         sValue ="null" ;  
                                    } 
						        }
		                    
		                        // Renamed after the label lookup, so only SqlWhere uses iid.
		                        if (sField=="cipnumber")
		                        {
			                        sField="iid";
		                        }

                                // For blank tests the comparison value becomes 0 on numeric fields
                                // and an empty string on text fields; dates were already rewritten
                                // to null above.
                                if (sOper.Trim() == "is blank")
                                {
                                    if (sFieldType.Trim() == "Integer" | sFieldType.Trim() == "Numeric")
                                    {
                                        sValue = "0";
                                    }
                                    if (sFieldType.Trim() == "Character")
                                    {
                                        sValue = "";
                                    }
                                }
                                if (sOper.Trim() == "is not blank")
                                {
                                    if (sFieldType.Trim() == "Integer" | sFieldType.Trim() == "Numeric")
                                    {
                                        sValue = "0";
                                    }
                                    if (sFieldType.Trim() == "Character")
                                    {
                                        sValue = "";
                                    }
                                }
		                   
						        // Connector and field go into both strings here; the value is
						        // appended to SqlWhere below in a form that depends on type and
						        // operator.
						        SqlDisplay=SqlDisplay + sConn + sMasterLabel + sOper + sValue;
                                SqlWhere = SqlWhere + sConn + sField + sOper2 ;
  						
						        // Kept apart from sValue so quoting and wildcards change only
						        // SqlWhere.
						        sValue2 = sValue ;
								if(sFieldType.Trim()=="Character")
								{
									// Quotes are doubled before wrapping, so it's becomes 'it''s'.
									// Example: begins with AB gives 'AB%', contains AB gives
									// '%AB%'.
									sValue2 = sValue2.Replace("'","''") ;
									if (sOper=="begins with ")
									{
										sValue2 = sValue2 + "%" ;
									}
									if (sOper=="contains ")
									{
										sValue2 = "%" + sValue2 + "%" ;
									}
									if (sOper=="is between " | sOper=="is one of ")
									{
										if (sOper=="is between ")
										{
											// Example: A,B becomes 'A' and 'B'.
											sValue2 = sValue2.Replace(",","' and '") ; 
                                            SqlWhere = SqlWhere + " '" + sValue2 + "' ";
										}
										else
										{
											// Only a comma followed by a space splits the list, as
											// the help text shows: A, B gives ('A', 'B') but A,B
											// stays one value.
											sValue2 = sValue2.Replace(", ","', '") ; 
                                            SqlWhere = SqlWhere + " ('" + sValue2 + "') ";
										}
									}
									else
									{
                                        SqlWhere = SqlWhere + "'" + sValue2 + "' ";
									}
								}
								else
								{
									// Date values were quoted above; other values go through
									// NumericValues, which quotes any item that is not a number.
									if (sFieldType.Trim()!="Date")
									{
										sValue2 = NumericValues(sValue2) ;
									}
									if (sOper=="is between " | sOper=="is one of ")
									{
										if (sOper=="is between ")
										{
											// Example: 5,9 becomes 5 and 9; is one of keeps the
											// list as given inside parentheses.
											sValue2 = sValue2.Replace(","," and ") ;
                                            SqlWhere = SqlWhere + " " + sValue2 + " ";
										}
										else
										{
                                            SqlWhere = SqlWhere + "( " + sValue2 + ") ";
										}
									}
									else
									{
                                        SqlWhere = SqlWhere + sValue2 + " ";
									}
								}
					        }
				        }
				        // Restores the current filter's details after the loop loaded a joined
				        // filter's, for later saves and edits.
				        this.dsFilterDetail = this.oFilterDetail.GetFilterDetail(HeaderNumber);
				        SqlDisplay = SqlDisplay + ")";
                        SqlWhere = SqlWhere + ")";
				    }
                    }
                }
            }

            // If no group was written only the opening parenthesis remains, so both strings become
            // a single space.
            if (SqlDisplay.Length==1)
            {
                SqlDisplay=" ";
                SqlWhere=" ";
            }
 
            txtResult.Text= SqlDisplay;
            lblCount1.Visible = false;
            lblCount2.Visible = false;
            // GetCounts counts the first condition without a connector, so its connector box is
            // hidden after every rebuild.
            filterObject1.cboConnector.Enabled=false;
            filterObject1.cboConnector.Visible=false;
        }

        /// <summary>
        /// Asks for a description, creates header, link and detail records under the new number,
        /// then selects the new combo row so FilterChange loads it.
        /// </summary>
        public override void alveroNew()
        {
            int iNewNo=0;
            DescriptionForm reqDesc=new DescriptionForm();
            
            if (reqDesc.ShowDialog() == DialogResult.OK) 
            {
                iNewNo=oFilterHeader.NewFilter(reqDesc.txtDescription.Text);
                HeaderNumber=iNewNo;
                oFilterLink.NewFilter(iNewNo);
                oFilterDetail.NewFilter(iNewNo);
                Conditions=0;
                lNew=true;
                // The first filter of a list (a CIP list has no blank filter) is already at the
                // last index, so the combo is cleared first to make the change load it.
                this.cboRetrieve.SelectedIndex=-1;
                // Relies on the new filter being the last row of the header list.
                this.cboRetrieve.SelectedIndex=oFilterHeader.dsFilterHeader.Tables[0].Rows.Count-1;
                DeprDates.SelFilterName =reqDesc.txtDescription.Text;
            }
        }

        /// <summary>
        /// Persists the current filter when it is real and has a detail row. Details are saved
        /// first so GetCounts recounts from them; the counts go into LinkCount and DetailCount and
        /// are saved, DisplaySQL rebuilds the strings, and the header row at RowNumber takes the
        /// combo text and both strings.
        /// </summary>
        private void FilterSave()
        {
          
            if (HeaderNumber > 1)
            {
                if (dsFilterDetail.Tables[0].Rows.Count > 0)
                {
				
                    this.oFilterDetail.SaveDataSet();
                    GetCounts();

                    DataTable dtLink=dsFilterLink.Tables[0];
                    dtLink.Rows[0]["LinkCount"]=this.Links ;
                    this.oFilterLink.SaveDataSet();

                    // GetCounts reloaded dsFilterDetail, so this is the current filter's fresh
                    // detail table.
                    DataTable dtDetail=dsFilterDetail.Tables[0] ;
                    dtDetail.Rows[0]["DetailCount"]=this.Conditions ;
                    this.oFilterDetail.SaveDataSet();

                    DisplaySQL();

                    DataTable dtHeader=dsFilterHeader.Tables[0] ;
                    dtHeader.Rows[RowNumber]["HeaderName"]=this.cboRetrieve.Text;
                    dtHeader.Rows[RowNumber]["HeaderResult"]=this.SqlWhere;
                    dtHeader.Rows[RowNumber]["HeaderDisplay"]=this.SqlDisplay;
                    this.oFilterHeader.SaveDataSet();
                } 
            }
        }

        /// <summary>
        /// A filter referenced by another filter's links cannot be deleted, and the message names
        /// that filter. Otherwise link, detail and header records are deleted, the list is reloaded
        /// and HeaderNumber 1 makes FilterChange disable editing.
        /// </summary>
        public override void alveroDelete() 
        {
            if (HeaderNumber > 1)
            {
                string strMessage = "Are you sure you want to delete filter: " + cboRetrieve.Text ;
                DialogResult response = MessageBox.Show(this,strMessage,"Delete Filter",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                if(response == DialogResult.Yes) 
                {
                    if (oFilterLink.GetAllLinks(HeaderNumber)>0)
                    {
                        int iPrimary = oFilterLink.GetPrimary(HeaderNumber);
                        string sPrimary=oFilterHeader.GetHeaderName(iPrimary);
                        strMessage = "Can not delete this filter, it is actively joined in filter  -  " + sPrimary ;                          
                        response = MessageBox.Show(this,strMessage,"Delete Failed",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                    }
                    else
                    {
       
                    this.oFilterLink.Delete();
                    this.oFilterDetail.Delete(); 
                    this.oFilterHeader.Delete(this.HeaderNumber); 

                    dsFilterHeader = this.oFilterHeader.FilterValues();
                    HeaderNumber = 1;
                    FilterChange();
                    }
            } }
        }

        /// <summary>
        /// Clears link and detail values, then saves under FilterSave's own conditions.
        /// </summary>
        public override void alveroClear() 
        {
            oFilterLink.ClearFilter();
            oFilterDetail.ClearFilter();
            FilterSave();
        }

        /// <summary>
        /// Saves and rebuilds the where clause, then counts matching CIP or asset records with it;
        /// any exception from the count shows a message and a count of 0.
        /// </summary>
        private void btnResult_Click(object sender, System.EventArgs e)
        {
            AppDesktop.oMainForm.BriravelStatusBar.Text = "Calculating the count ...";
	        Cursor.Current = Cursors.WaitCursor;
	        
            FilterSave();
            DisplaySQL();

            int Count;
            if (SqlWhere!=null)
            {
               
                try
                {
                    if (FilteringType == "cip")
                    {
                        Count = this.oCip.GetCount(SqlWhere);
                    }
                    else
                    {
                        Count = this.oAsset.GetCount(SqlWhere);
                    }
                }
                catch
                {
                    Count = 0;
                    string strMessage = "The filter condition failed, please correct the values";
                    DialogResult response = MessageBox.Show(this,strMessage,"Filter Failed",MessageBoxButtons.OK,MessageBoxIcon.Stop);
                }
            }
            else
            {
                Count=0;
            }

            lblCount2.Text = Count.ToString() ;
            lblCount1.Visible = true;
            lblCount2.Visible = true;
	            
            AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
            Cursor.Current = Cursors.Default;
            
        }

        /// <summary>
        /// Saves, makes this filter the default for its type in appSettings and publishes both
        /// strings through DeprDates; closing then runs the FormClosing refresh.
        /// </summary>
        private void btnActivate_Click(object sender, System.EventArgs e)
        {
            FilterSave();
            if (FilteringType == "cip")
            {
                appSettings.DefaultCipFilter = cboRetrieve.Text.Trim();
                DeprDates.CipFilter = SqlWhere; 
                DeprDates.CipDisplay =SqlDisplay;
            }
            else
            {
                appSettings.DefaultFilter = cboRetrieve.Text.Trim();
                DeprDates.SelFilter = SqlWhere; 
                DeprDates.SelDisplay =SqlDisplay;
            }
            this.Close();
        }

        private void btnSQLcode_Click(object sender, System.EventArgs e)
        {
            this.txtResult.Text  = SqlWhere ;
        }

        /// <summary>
        /// Acts on the clicked item's position: 3 clears and saves, 5 closes, and every other index
        /// does nothing.
        /// </summary>
        private void filterToolStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            switch (this.filterToolStrip.Items.IndexOf(e.ClickedItem))
            {
                case 0:
                    break;
                case 1:
                    break;
             
                case 3:
                    this.alveroClear();
                    break;
                
                case 5:
                    this.Close();
                    break;
            } 

        }

        /// <summary>
        /// Creates the detail record on the first addition, then enables one more condition row.
        /// </summary>
        private void btnAddDetail_Click(object sender, System.EventArgs e)
        {
            if (this.dsFilterDetail.Tables[0].Rows.Count ==0)
                {
                oFilterDetail.NewFilter(HeaderNumber);
                }
            Conditions = Conditions + 1 ;
            SetFilterControls(Links);

        }

        /// <summary>
        /// Clears the last condition's slot; counts of 1 or less stay as they are, so with one
        /// condition it is only emptied.
        /// </summary>
        private void btnDeleteDetail_Click(object sender, System.EventArgs e)
        {
            oFilterDetail.ClearDetail(Conditions);
            if (Conditions > 1 )
            {
                Conditions = Conditions - 1 ;
            }
            SetFilterControls(Links);
        }

        private void btnAddlink_Click(object sender, System.EventArgs e)
        {
            Links = Links + 1 ;
            SetFilterControls(Links);
        }

        /// <summary>
        /// Same rule as for conditions: the last link slot is cleared and counts of 1 or less are
        /// kept.
        /// </summary>
        private void btnDeleteLink_Click(object sender, System.EventArgs e)
        {
            oFilterLink.ClearLink(Links);
            if (Links > 1 )
            {
                Links = Links - 1 ;
            }
            SetFilterControls(Links);
        }

        /// <summary>
        /// Matches operator names without the trailing space DisplaySQL adds; only the list
        /// operators show the comma hint.
        /// </summary>
        public void ShowHelpText(string sOp)
        {
            if(sOp=="is between" | sOp=="is one of")
            {
                lblHelpText.Text = "Seperate multiple values with a comma.  Example: A, B, C";
            }
            else
            {
                lblHelpText.Text = "";
            }
        }
        /// <summary>
        /// Runs on every close, Activate included, and refreshes the form that opened this one,
        /// chosen by FilteringType and CallingForm; home and report forms refresh only when a
        /// filter name is stored.
        /// </summary>
        private void FilteringForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (FilteringType == "cip")
            { 
            if (CallingForm =="CipHome" & AppDesktop.oCipDash != null)
            {
                if (DeprDates.CipFilterName != null)
                {
                    AppDesktop.oCipDash.setFilter();
                }
            }
            if (CallingForm =="MainMenu" & AppDesktop.oCipForm !=null)
            {
                AppDesktop.oCipForm.DisplaySetup();
            }
            }
            else
            {
                if (CallingForm =="HomePage" & AppDesktop.oHomeForm != null)
                {
                    if (DeprDates.SelFilterName != null)
                    {
                        AppDesktop.oHomeForm.setFilter();
                    }
                }
                if (CallingForm =="ReportSelection" & AppDesktop.oReportForm != null)
                {
                    if (DeprDates.SelFilterName != null)
                    {
                        AppDesktop.oReportForm.setFilter();
                    }
                }
                
                if (CallingForm =="MainMenu" & AppDesktop.oAssetForm != null)
                {
                    AppDesktop.oAssetForm.DisplaySetup(appSettings.DefaultView);
                }
            }    

        }

        /// <summary>
        /// Maps link slots 1 to 10 onto the HeaderNum fields of the loaded link entity; any other
        /// slot, or no entity, gives 0, which DisplaySQL skips.
        /// </summary>
        public int GetHeaderNum(int linkNum)
        {
            int intHeaderNum = 0;
            if (this.oFilterLink.Entity != null)
            {
                switch (linkNum)
                {
                    case 1:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum1.Value;
                        break;
                    case 2:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum2.Value;
                        break;
                    case 3:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum3.Value;
                        break;
                    case 4:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum4.Value;
                        break;
                    case 5:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum5.Value;
                        break;
                    case 6:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum6.Value;
                        break;
                    case 7:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum7.Value;
                        break;
                    case 8:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum8.Value;
                        break;
                    case 9:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum9.Value;
                        break;
                    case 10:
                        intHeaderNum = this.oFilterLink.Entity.HeaderNum10.Value;
                        break;
                }

            }
            return intHeaderNum;
        }

        /// <summary>
        /// Quotes each comma-separated item that is not empty, not null and not a number in
        /// invariant culture, doubling its quotes; numbers keep their spacing. Example: 5, x gives
        /// 5,' x' because the untrimmed item is quoted.
        /// </summary>
        private static string NumericValues(string sValues)
        {
            string[] aItems = sValues.Split(',');
            for (int i = 0; i < aItems.Length; i++)
            {
                string sItem = aItems[i].Trim();
                double dNum;
                if (sItem.Length > 0 && !string.Equals(sItem, "null", StringComparison.OrdinalIgnoreCase) &&
                    !double.TryParse(sItem, NumberStyles.Float, CultureInfo.InvariantCulture, out dNum))
                {
                    aItems[i] = "'" + aItems[i].Replace("'", "''") + "'";
                }
            }
            return string.Join(",", aItems);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        #region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cboRetrieve = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.lblRetrieve = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblCount2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblCount1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.btnResult = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.txtResult = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.btnActivate = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btnDeleteLink = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.filterLinkObject5 = new FilterLinkObject();
			this.filterLinkObject4 = new FilterLinkObject();
			this.filterLinkObject3 = new FilterLinkObject();
			this.filterLinkObject2 = new FilterLinkObject();
			this.btnAddlink = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.lblHeaderName = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblHeaderConnection = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.filterLinkObject1 = new FilterLinkObject();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.btnDeleteDetail = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.filterObject5 = new FilterObject(this.components);
			this.filterObject4 = new FilterObject(this.components);
			this.filterObject3 = new FilterObject(this.components);
			this.filterObject2 = new FilterObject(this.components);
			this.btnAddDetail = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.lblValues = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblDetailConnection = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblOperator = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblAssetNo = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.filterObject1 = new FilterObject(this.components);
			this.tabFilter = new MiraLix.MM.Main.Windows.Forms.mmTabControl();
			this.btnSQLcode = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.filterToolStrip = new FilterToolStrip(this.components);
			this.lblHelpText = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.tabPage2.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabFilter)).BeginInit();
			this.tabFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboRetrieve
			// 
			this.cboRetrieve.AutoDisabledList = false;
			this.cboRetrieve.AutoDisabledValue = false;
			this.cboRetrieve.BindingSource = "FilterHeader";
			this.cboRetrieve.BindingSourceDisplayMember = "HeaderName";
			this.cboRetrieve.BindingSourceValueMember = "FilterHeaderNum";
			this.cboRetrieve.BindingValueSource = "FilterHeader";
			this.cboRetrieve.BindingValueSourceMember = "HeaderName";
			this.cboRetrieve.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboRetrieve.Location = new System.Drawing.Point(166, 33);
			this.cboRetrieve.Name = "cboRetrieve";
			this.cboRetrieve.Size = new System.Drawing.Size(363, 21);
			this.cboRetrieve.TabIndex = 5;
			this.cboRetrieve.SelectedIndexChanged += new System.EventHandler(this.cboRetrieve_SelectedIndexChanged);
			// 
			// lblRetrieve
			// 
			this.lblRetrieve.BindingSource = null;
			this.lblRetrieve.BindingSourceMember = null;
			this.lblRetrieve.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblRetrieve.Location = new System.Drawing.Point(8, 36);
			this.lblRetrieve.Name = "lblRetrieve";
			this.lblRetrieve.Size = new System.Drawing.Size(150, 13);
			this.lblRetrieve.TabIndex = 4;
			this.lblRetrieve.Text = "Select a previously stored filter";
			// 
			// lblCount2
			// 
			this.lblCount2.BindingSource = null;
			this.lblCount2.BindingSourceMember = null;
			this.lblCount2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblCount2.Location = new System.Drawing.Point(177, 315);
			this.lblCount2.Name = "lblCount2";
			this.lblCount2.Size = new System.Drawing.Size(13, 13);
			this.lblCount2.TabIndex = 32;
			this.lblCount2.Text = "0";
			this.lblCount2.Visible = false;
			// 
			// lblCount1
			// 
			this.lblCount1.BindingSource = null;
			this.lblCount1.BindingSourceMember = null;
			this.lblCount1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblCount1.Location = new System.Drawing.Point(133, 315);
			this.lblCount1.Name = "lblCount1";
			this.lblCount1.Size = new System.Drawing.Size(38, 13);
			this.lblCount1.TabIndex = 31;
			this.lblCount1.Text = "Count:";
			this.lblCount1.Visible = false;
			// 
			// btnResult
			// 
			this.btnResult.BindingSource = null;
			this.btnResult.BindingSourceMember = null;
			this.btnResult.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnResult.Enabled = false;
			this.btnResult.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnResult.Location = new System.Drawing.Point(12, 309);
			this.btnResult.Name = "btnResult";
			this.btnResult.Size = new System.Drawing.Size(88, 24);
			this.btnResult.TabIndex = 29;
			this.btnResult.Text = "Result";
			this.btnResult.Click += new System.EventHandler(this.btnResult_Click);
			// 
			// txtResult
			// 
			this.txtResult.BindingSourceMember = null;
			this.txtResult.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtResult.Location = new System.Drawing.Point(12, 343);
			this.txtResult.Multiline = true;
			this.txtResult.Name = "txtResult";
			this.txtResult.ReadOnly = true;
			this.txtResult.Size = new System.Drawing.Size(640, 61);
			this.txtResult.TabIndex = 34;
			// 
			// btnActivate
			// 
			this.btnActivate.BindingSource = null;
			this.btnActivate.BindingSourceMember = null;
			this.btnActivate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnActivate.Enabled = false;
			this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnActivate.Location = new System.Drawing.Point(553, 31);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(88, 24);
			this.btnActivate.TabIndex = 35;
			this.btnActivate.Text = "Activate";
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.btnDeleteLink);
			this.tabPage2.Controls.Add(this.filterLinkObject5);
			this.tabPage2.Controls.Add(this.filterLinkObject4);
			this.tabPage2.Controls.Add(this.filterLinkObject3);
			this.tabPage2.Controls.Add(this.filterLinkObject2);
			this.tabPage2.Controls.Add(this.btnAddlink);
			this.tabPage2.Controls.Add(this.lblHeaderName);
			this.tabPage2.Controls.Add(this.lblHeaderConnection);
			this.tabPage2.Controls.Add(this.filterLinkObject1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(646, 204);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Join";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// btnDeleteLink
			// 
			this.btnDeleteLink.BindingSource = null;
			this.btnDeleteLink.BindingSourceMember = null;
			this.btnDeleteLink.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnDeleteLink.Enabled = false;
			this.btnDeleteLink.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeleteLink.Location = new System.Drawing.Point(597, 10);
			this.btnDeleteLink.Name = "btnDeleteLink";
			this.btnDeleteLink.Size = new System.Drawing.Size(20, 20);
			this.btnDeleteLink.TabIndex = 51;
			this.btnDeleteLink.Text = "-";
			this.btnDeleteLink.Click += new System.EventHandler(this.btnDeleteLink_Click);
			// 
			// filterLinkObject5
			// 
			this.filterLinkObject5.LinkNum = 5;
			this.filterLinkObject5.Location = new System.Drawing.Point(20, 160);
			this.filterLinkObject5.Name = "filterLinkObject5";
			this.filterLinkObject5.Size = new System.Drawing.Size(456, 24);
			this.filterLinkObject5.TabIndex = 50;
			// 
			// filterLinkObject4
			// 
			this.filterLinkObject4.LinkNum = 4;
			this.filterLinkObject4.Location = new System.Drawing.Point(20, 130);
			this.filterLinkObject4.Name = "filterLinkObject4";
			this.filterLinkObject4.Size = new System.Drawing.Size(456, 24);
			this.filterLinkObject4.TabIndex = 49;
			// 
			// filterLinkObject3
			// 
			this.filterLinkObject3.LinkNum = 3;
			this.filterLinkObject3.Location = new System.Drawing.Point(20, 100);
			this.filterLinkObject3.Name = "filterLinkObject3";
			this.filterLinkObject3.Size = new System.Drawing.Size(456, 24);
			this.filterLinkObject3.TabIndex = 48;
			// 
			// filterLinkObject2
			// 
			this.filterLinkObject2.LinkNum = 2;
			this.filterLinkObject2.Location = new System.Drawing.Point(20, 70);
			this.filterLinkObject2.Name = "filterLinkObject2";
			this.filterLinkObject2.Size = new System.Drawing.Size(456, 24);
			this.filterLinkObject2.TabIndex = 47;
			// 
			// btnAddlink
			// 
			this.btnAddlink.BindingSource = null;
			this.btnAddlink.BindingSourceMember = null;
			this.btnAddlink.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnAddlink.Enabled = false;
			this.btnAddlink.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddlink.Location = new System.Drawing.Point(565, 10);
			this.btnAddlink.Name = "btnAddlink";
			this.btnAddlink.Size = new System.Drawing.Size(20, 20);
			this.btnAddlink.TabIndex = 46;
			this.btnAddlink.Text = "+";
			this.btnAddlink.Click += new System.EventHandler(this.btnAddlink_Click);
			// 
			// lblHeaderName
			// 
			this.lblHeaderName.BindingSource = null;
			this.lblHeaderName.BindingSourceMember = null;
			this.lblHeaderName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblHeaderName.Location = new System.Drawing.Point(109, 16);
			this.lblHeaderName.Name = "lblHeaderName";
			this.lblHeaderName.Size = new System.Drawing.Size(60, 13);
			this.lblHeaderName.TabIndex = 45;
			this.lblHeaderName.Text = "Filter Name";
			// 
			// lblHeaderConnection
			// 
			this.lblHeaderConnection.BindingSource = null;
			this.lblHeaderConnection.BindingSourceMember = null;
			this.lblHeaderConnection.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblHeaderConnection.Location = new System.Drawing.Point(21, 16);
			this.lblHeaderConnection.Name = "lblHeaderConnection";
			this.lblHeaderConnection.Size = new System.Drawing.Size(61, 13);
			this.lblHeaderConnection.TabIndex = 44;
			this.lblHeaderConnection.Text = "Connection";
			// 
			// filterLinkObject1
			// 
			this.filterLinkObject1.LinkNum = 1;
			this.filterLinkObject1.Location = new System.Drawing.Point(20, 40);
			this.filterLinkObject1.Name = "filterLinkObject1";
			this.filterLinkObject1.Size = new System.Drawing.Size(456, 24);
			this.filterLinkObject1.TabIndex = 43;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.btnDeleteDetail);
			this.tabPage1.Controls.Add(this.filterObject5);
			this.tabPage1.Controls.Add(this.filterObject4);
			this.tabPage1.Controls.Add(this.filterObject3);
			this.tabPage1.Controls.Add(this.filterObject2);
			this.tabPage1.Controls.Add(this.btnAddDetail);
			this.tabPage1.Controls.Add(this.lblValues);
			this.tabPage1.Controls.Add(this.lblDetailConnection);
			this.tabPage1.Controls.Add(this.lblOperator);
			this.tabPage1.Controls.Add(this.lblAssetNo);
			this.tabPage1.Controls.Add(this.filterObject1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(646, 204);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Detail";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// btnDeleteDetail
			// 
			this.btnDeleteDetail.BindingSource = null;
			this.btnDeleteDetail.BindingSourceMember = null;
			this.btnDeleteDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnDeleteDetail.Enabled = false;
			this.btnDeleteDetail.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeleteDetail.Location = new System.Drawing.Point(615, 10);
			this.btnDeleteDetail.Name = "btnDeleteDetail";
			this.btnDeleteDetail.Size = new System.Drawing.Size(20, 20);
			this.btnDeleteDetail.TabIndex = 54;
			this.btnDeleteDetail.Text = "-";
			this.btnDeleteDetail.ToolTipText = "Delete Detail";
			this.btnDeleteDetail.Click += new System.EventHandler(this.btnDeleteDetail_Click);
			// 
			// filterObject5
			// 
			this.filterObject5.ConditionNum = 5;
			this.filterObject5.FirstFilter = true;
			this.filterObject5.Location = new System.Drawing.Point(8, 160);
			this.filterObject5.Name = "filterObject5";
			this.filterObject5.Size = new System.Drawing.Size(640, 24);
			this.filterObject5.TabIndex = 53;
			// 
			// filterObject4
			// 
			this.filterObject4.ConditionNum = 4;
			this.filterObject4.FirstFilter = true;
			this.filterObject4.Location = new System.Drawing.Point(8, 130);
			this.filterObject4.Name = "filterObject4";
			this.filterObject4.Size = new System.Drawing.Size(640, 24);
			this.filterObject4.TabIndex = 52;
			// 
			// filterObject3
			// 
			this.filterObject3.ConditionNum = 3;
			this.filterObject3.FirstFilter = true;
			this.filterObject3.Location = new System.Drawing.Point(8, 100);
			this.filterObject3.Name = "filterObject3";
			this.filterObject3.Size = new System.Drawing.Size(640, 24);
			this.filterObject3.TabIndex = 51;
			// 
			// filterObject2
			// 
			this.filterObject2.ConditionNum = 2;
			this.filterObject2.FirstFilter = true;
			this.filterObject2.Location = new System.Drawing.Point(8, 70);
			this.filterObject2.Name = "filterObject2";
			this.filterObject2.Size = new System.Drawing.Size(640, 24);
			this.filterObject2.TabIndex = 50;
			// 
			// btnAddDetail
			// 
			this.btnAddDetail.BindingSource = null;
			this.btnAddDetail.BindingSourceMember = null;
			this.btnAddDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnAddDetail.Enabled = false;
			this.btnAddDetail.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddDetail.Location = new System.Drawing.Point(580, 10);
			this.btnAddDetail.Name = "btnAddDetail";
			this.btnAddDetail.Size = new System.Drawing.Size(20, 20);
			this.btnAddDetail.TabIndex = 49;
			this.btnAddDetail.Text = "+";
			this.btnAddDetail.ToolTipText = "Add Detail";
			this.btnAddDetail.Click += new System.EventHandler(this.btnAddDetail_Click);
			// 
			// lblValues
			// 
			this.lblValues.BindingSource = null;
			this.lblValues.BindingSourceMember = null;
			this.lblValues.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblValues.Location = new System.Drawing.Point(405, 15);
			this.lblValues.Name = "lblValues";
			this.lblValues.Size = new System.Drawing.Size(45, 13);
			this.lblValues.TabIndex = 48;
			this.lblValues.Text = "Value(s)";
			// 
			// lblDetailConnection
			// 
			this.lblDetailConnection.BindingSource = null;
			this.lblDetailConnection.BindingSourceMember = null;
			this.lblDetailConnection.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDetailConnection.Location = new System.Drawing.Point(8, 15);
			this.lblDetailConnection.Name = "lblDetailConnection";
			this.lblDetailConnection.Size = new System.Drawing.Size(61, 13);
			this.lblDetailConnection.TabIndex = 46;
			this.lblDetailConnection.Text = "Connection";
			// 
			// lblOperator
			// 
			this.lblOperator.BindingSource = null;
			this.lblOperator.BindingSourceMember = null;
			this.lblOperator.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblOperator.Location = new System.Drawing.Point(247, 15);
			this.lblOperator.Name = "lblOperator";
			this.lblOperator.Size = new System.Drawing.Size(48, 13);
			this.lblOperator.TabIndex = 45;
			this.lblOperator.Text = "Operator";
			// 
			// lblAssetNo
			// 
			this.lblAssetNo.BindingSource = null;
			this.lblAssetNo.BindingSourceMember = null;
			this.lblAssetNo.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblAssetNo.Location = new System.Drawing.Point(85, 15);
			this.lblAssetNo.Name = "lblAssetNo";
			this.lblAssetNo.Size = new System.Drawing.Size(29, 13);
			this.lblAssetNo.TabIndex = 44;
			this.lblAssetNo.Text = "Field";
			// 
			// filterObject1
			// 
			this.filterObject1.ConditionNum = 1;
			this.filterObject1.FirstFilter = true;
			this.filterObject1.Location = new System.Drawing.Point(8, 40);
			this.filterObject1.Name = "filterObject1";
			this.filterObject1.Size = new System.Drawing.Size(640, 24);
			this.filterObject1.TabIndex = 47;
			// 
			// tabFilter
			// 
			this.tabFilter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.tabFilter.Controls.Add(this.tabPage1);
			this.tabFilter.Controls.Add(this.tabPage2);
			this.tabFilter.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tabFilter.Location = new System.Drawing.Point(3, 68);
			this.tabFilter.Name = "tabFilter";
			this.tabFilter.SelectedIndex = 0;
			this.tabFilter.Size = new System.Drawing.Size(654, 230);
			this.tabFilter.TabIndex = 19;
			// 
			// btnSQLcode
			// 
			this.btnSQLcode.BindingSource = null;
			this.btnSQLcode.BindingSourceMember = null;
			this.btnSQLcode.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSQLcode.Enabled = false;
			this.btnSQLcode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSQLcode.Location = new System.Drawing.Point(553, 309);
			this.btnSQLcode.Name = "btnSQLcode";
			this.btnSQLcode.Size = new System.Drawing.Size(88, 24);
			this.btnSQLcode.TabIndex = 36;
			this.btnSQLcode.Text = "SQL code";
			this.btnSQLcode.Click += new System.EventHandler(this.btnSQLcode_Click);
			// 
			// filterToolStrip
			// 
			this.filterToolStrip.BindingSource = null;
			this.filterToolStrip.Location = new System.Drawing.Point(0, 0);
			this.filterToolStrip.Name = "filterToolStrip";
			this.filterToolStrip.Size = new System.Drawing.Size(664, 25);
			this.filterToolStrip.TabIndex = 37;
			this.filterToolStrip.Text = "Filter Tools";
			this.filterToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.filterToolStrip_ItemClicked);
			// 
			// lblHelpText
			// 
			this.lblHelpText.BindingSource = null;
			this.lblHelpText.BindingSourceMember = null;
			this.lblHelpText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblHelpText.ForeColor = System.Drawing.Color.Red;
			this.lblHelpText.Location = new System.Drawing.Point(114, 67);
			this.lblHelpText.Name = "lblHelpText";
			this.lblHelpText.Size = new System.Drawing.Size(47, 13);
			this.lblHelpText.TabIndex = 38;
			this.lblHelpText.Text = "help text";
			// 
			// FilteringForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(664, 416);
			this.Controls.Add(this.lblHelpText);
			this.Controls.Add(this.filterToolStrip);
			this.Controls.Add(this.btnSQLcode);
			this.Controls.Add(this.btnActivate);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.lblCount1);
			this.Controls.Add(this.lblCount2);
			this.Controls.Add(this.tabFilter);
			this.Controls.Add(this.cboRetrieve);
			this.Controls.Add(this.lblRetrieve);
			this.Controls.Add(this.btnResult);
			this.Name = "FilteringForm";
			this.Text = "Filter Form";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FilteringForm_FormClosing);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabFilter)).EndInit();
			this.tabFilter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        #region Windows Controls

        /// <summary>
        /// The five condition rows, numbered by ConditionNum in InitializeComponent; each receives
        /// Conditions from SetFilterControls.
        /// </summary>
        private ALVERO.Briravel.Windows.Forms.FilterObject filterObject5;
        private ALVERO.Briravel.Windows.Forms.FilterObject filterObject4;
        private ALVERO.Briravel.Windows.Forms.FilterObject filterObject3;
        private ALVERO.Briravel.Windows.Forms.FilterObject filterObject2;
        private ALVERO.Briravel.Windows.Forms.FilterObject filterObject1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnAddDetail;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblValues;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblDetailConnection;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblOperator;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblAssetNo;
        private MiraLix.MM.Main.Windows.Forms.mmTabControl tabFilter;
        /// <summary>
        /// The five join rows, numbered by LinkNum; each receives the link count from
        /// SetFilterControls.
        /// </summary>
        private ALVERO.Briravel.FilterLinkObject filterLinkObject5;
        private ALVERO.Briravel.FilterLinkObject filterLinkObject4;
        private ALVERO.Briravel.FilterLinkObject filterLinkObject3;
        private ALVERO.Briravel.FilterLinkObject filterLinkObject2;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnAddlink;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblHeaderName;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblHeaderConnection;
        private ALVERO.Briravel.FilterLinkObject filterLinkObject1;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnSQLcode;
        /// <summary>
        /// Shows HeaderName from FilterHeader with FilterHeaderNum as its value, which the
        /// selection handler reads as the header number.
        /// </summary>
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboRetrieve;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblRetrieve;
        /// <summary>
        /// Hidden until Result shows the count; DisplaySQL hides them again on each rebuild.
        /// </summary>
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblCount2;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblCount1;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnResult;
        /// <summary>
        /// Read-only; shows SqlDisplay after each rebuild, or SqlWhere when SQL code is pressed.
        /// </summary>
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtResult;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnActivate;
        /// <summary>
        /// Item clicks are handled by position in filterToolStrip_ItemClicked.
        /// </summary>
        private ALVERO.Briravel.Windows.Forms.FilterToolStrip filterToolStrip;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnDeleteDetail;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnDeleteLink;
        /// <summary>
        /// Red hint set by ShowHelpText and emptied in the constructor.
        /// </summary>
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblHelpText;
        #endregion

	}
}
